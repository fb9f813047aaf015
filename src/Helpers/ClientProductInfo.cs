/*
 * Holds four name and path strings for a client product in a serializable class. They can be set
 * one at a time through the properties, or all together with Init.
 */
using System;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers;

[Serializable]
public class ClientProductInfo
{
    /// <summary>
    /// Starts as null despite the null! marker, so reading a property before Init or its setter
    /// returns null.
    /// </summary>
    private string m_companyFolder = null!;

    private string m_productFolder = null!;

    private string m_productName = null!;

    private string m_resourcesPath = null!;

    public string CompanyFolder 
    {
        get => m_companyFolder; 
        set => m_companyFolder = value; 
    }

    public string ProductFolder
    {
        get => m_productFolder;
        set => m_productFolder = value;
    }

    public string ProductName
    {
        get => m_productName;
        set => m_productName = value;
    }

    public string ResourcesPath
    {
        get => m_resourcesPath;
        set => m_resourcesPath = value;
    }

    /// <summary>
    /// Stores each argument as given, with no null or format checks, and overwrites any earlier
    /// values.
    /// </summary>
    public void Init(string companyFolder, string productFolder, string productName, string resourcesPath)
    {
        m_companyFolder = companyFolder;
        m_productFolder = productFolder;
        m_productName = productName;
        m_resourcesPath = resourcesPath;
    }
}
