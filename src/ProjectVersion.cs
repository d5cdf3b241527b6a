/*
 * Resource version index and name, loaded as JSON through the shared config base.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;


[Serializable]
[FileName("version/version")]
public class ProjectVersion : ProjectJsonConfigBase<ProjectVersion>
{
    public long ResVersionIndex;
    public string ResVersionName = "0.0.1.0";
}
