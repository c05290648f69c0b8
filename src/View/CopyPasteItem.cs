/*
 * Holds one copied entry's file name, client and depot paths, and folder and mapped flags, as
 * plain get/set properties over private fields with no checks.
 */
namespace Perforce.View;

using System;
using System.Windows.Forms;


/// <summary>
/// Every field is a string or bool, so the whole object can be serialized at runtime.
/// </summary>
[Serializable]

public class CopyPasteItem
{
    private string fileName;
    private string clientPath;
    private string depotPath;
    private bool isFolder;
    private bool isMapped;

    public string FileName
    {
        get => fileName;
        set => fileName = value;
    }

    public string ClientPath
    {
        get => clientPath;
        set => clientPath = value;
    }

    public string DepotPath
    {
        get => depotPath;
        set => depotPath = value;
    }

    public bool IsFolder
    {
        get => isFolder;
        set => isFolder = value;
    }

    public bool IsMapped
    {
        get => isMapped;
        set => isMapped = value;
    }

    /// <summary>
    /// The strings start null and the flags false until they are set.
    /// </summary>
    public CopyPasteItem()
    {
    }
}
