/*
 * Holds what the notebook is built from: speakers, each with statuses that carry an icon, and the
 * description texts that UIObjectDesc looks up by id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpeakerDatabase : ScriptableObject
{
    public List<SpeakerData> speakerDatas = new List<SpeakerData>();
    // The notebook's texts: DESC, LITHINT, DARKHINT and SECRET.
    public List<SpeakerDesc> descs = new List<SpeakerDesc>();
}

[Serializable]
public class SpeakerData
{
    public string id;
    public List<SpeakerStatus> statuses = new List<SpeakerStatus>();
}

[Serializable]
public class SpeakerStatus
{
    public Sprite icon;
}

[Serializable]
public class SpeakerDesc
{
    public string id;
    public string text;
}
