/*
 * A notebook UI that shows either a combined hints page or one object's description page, paging
 * through the `_objects` list. Awake wraps each SpeakerDatabase in a UIObjectDesc, and the display
 * methods read keyed texts from those wrappers. `_pageIndex` is the shared state: -1 means the
 * hints page, and any other value indexes `_objects`. Toggling the notebook on redraws whichever
 * page the index points to.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Notebook : MonoBehaviour
{
    [Header("UI HINTS")]
    [SerializeField] GameObject _parentAllHints;
    /// <summary>
    /// Hint texts at an index below this go into the first text component and the rest go into the
    /// second.
    /// </summary>
    [SerializeField] int _maxHintsPage1 = 6;

    [Header("UI DESC")]
    [SerializeField] GameObject _parentObjectDesc;
    [SerializeField] Image _imgObject;
    [SerializeField] TextMeshProUGUI _desc;
    [SerializeField] TextMeshProUGUI _litDesc;
    [SerializeField] TextMeshProUGUI _unlitDesc;
    [SerializeField] TextMeshProUGUI _secretDesc;
    [SerializeField] List<SpeakerDatabase> _objects = new List<SpeakerDatabase>();
    
    /// <summary>
    /// Awake appends one wrapper per `_objects` entry.
    /// </summary>
    [SerializeField] List<UIObjectDesc> _UIObjectsDesc = new List<UIObjectDesc>();
    private int _pageIndex = -1;


    private void Awake()
    {
        foreach (SpeakerDatabase o in _objects)
        {
            _UIObjectsDesc.Add(new UIObjectDesc(o));
        }
    }

    private void Start()
    {
        // Starts hidden; NotebookState is what shows it.
        gameObject.SetActive(false);
    }

    public void DisplayAllHints()
    {
        _parentObjectDesc.SetActive(false);
        _parentAllHints.SetActive(true);
        
        List<string> texts = new List<string>();
        
        //For Each Object
        foreach (UIObjectDesc o in _UIObjectsDesc)
        {
            texts.Add(o.GetText("LITHINT", true));
            texts.Add(o.GetText("DARKHINT", true));
        }

        //Reset text
        TextMeshProUGUI[] t = _parentAllHints.GetComponentsInChildren<TextMeshProUGUI>();
        
        // The first two TextMeshProUGUI children act as the two pages. They are cleared first
        // because the loop below appends to them.
        t[0].text = string.Empty;
        t[1].text = string.Empty;

        for (int i = 0; i < texts.Count; i++)
        {
            // Texts alternate lit then dark for each object, so with a limit of 6 and four
            // objects, texts 0–5 go to the first page and 6–7 to the second.
            TextMeshProUGUI txt = i < _maxHintsPage1 ? t[0] : t[1];
            txt.text += texts[i];
        }
    }

    public void ReplaceObject(SpeakerDatabase speakerData)
    {
        _parentObjectDesc.SetActive(true);
        _parentAllHints.SetActive(false);
        
        //Get corresponding ObjectDesc with equal SpeakerData
        UIObjectDesc desc = GetUIDescObject(speakerData);
        
        // The icon comes from the first status of the first speaker data entry.
        _imgObject.sprite = speakerData.speakerDatas[0].statuses[0].icon;
        _desc.text = desc.GetText("DESC", false);
        _litDesc.text = desc.GetText("LITHINT", true);
        _unlitDesc.text = desc.GetText("DARKHINT", true);
        _secretDesc.text = "<b>" + desc.GetText("SECRET", true) + "</b>";
    }
    private UIObjectDesc GetUIDescObject(SpeakerDatabase speakerData)
    {
        // Matches by reference and yields null when no wrapper holds this database.
        return  _UIObjectsDesc.Where(x => x._speakerDatabase == speakerData).FirstOrDefault();
    }

    public void SetObjectDescAquired(string objectID, string descID)
    {
        // Objects are identified by the id of their first speaker data entry.
        _UIObjectsDesc.Where(x => x._speakerDatabase.speakerDatas.First().id == objectID)
            .FirstOrDefault().SetDescAquired(descID);
    }

    public void NextPage()
    {
        // From -1, the first call shows `_objects[0]`; the call does nothing on the last object.
        if (_pageIndex+1 == _objects.Count)
            return;
        _pageIndex += 1;
        ReplaceObject(_objects[_pageIndex]);
    }

    public void PrevPage()
    {
        if (_pageIndex == -1)
            return;
        _pageIndex -= 1;
        // Stepping back from index 0 returns to the hints page.
        if (_pageIndex == -1)
        {
            DisplayAllHints();
            return;
        }
        ReplaceObject(_objects[_pageIndex]);
    }

    private void RefreshNotebookPage()
    {
        if (_pageIndex == -1)
        {
            DisplayAllHints();
            return;
        }

        ReplaceObject(_objects[_pageIndex]);
    }

    public void NotebookState()
    {
        gameObject.SetActive(!gameObject.activeSelf);
        
        // Redrawing on each activation shows descriptions acquired while the notebook was hidden.
        if(gameObject.activeSelf)
            RefreshNotebookPage();
    }
}
