using System;
using System.ComponentModel;

/// <summary>
/// Zugriff auf die Texte aus den Ressourcen
/// </summary>
sealed class ResourceStrings : Component
{
    private static ComponentResourceManager _resources;

    static ResourceStrings()
    {
        _resources = new ComponentResourceManager(typeof(ResourceStrings));
    }

    private IContainer components = null;

    public ResourceStrings()
    {
        InitializeComponent();
    }

    public ResourceStrings(IContainer container)
    {
        container.Add(this);
        InitializeComponent();
    }

    /// <summary>
    /// Holt einen Text aus den Ressourcen
    /// </summary>
    /// <param name="name">Der Name des Textes</param>
    /// <returns>Der Text aus den Ressourcen</returns>
    public static String GetResourceString(String name)
    {
        return _resources.GetString(name);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }
}
