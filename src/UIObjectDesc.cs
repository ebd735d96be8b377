/*
 * Records which description ids of one SpeakerDatabase have been acquired, and returns a
 * description's text. When only acquired ones are asked for and this id is not among them, it
 * returns an empty string instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[Serializable]
public class UIObjectDesc
{
    public SpeakerDatabase _speakerDatabase;
    public List<string> _descsAquired = new List<string>();

    public UIObjectDesc(SpeakerDatabase speakerDatabase)
    {
        _speakerDatabase = speakerDatabase;
    }

    public void SetDescAquired(string descID)
    {
        _descsAquired.Add(descID);
    }

    /// <summary>
    /// First throws InvalidOperationException when no desc has the id, whether or not it was
    /// acquired; with duplicate ids the first match wins.
    /// </summary>
    public string GetText(string descID, bool onlyAquired)
    {
        if (onlyAquired && !_descsAquired.Contains(descID))
            return string.Empty;
        return _speakerDatabase.descs.First(d => d.id == descID).text;
    }
}
