using System;
using System.ComponentModel;

/// <summary>
/// Zugriff auf die Texte aus den Ressourcen
/// </summary>
sealed class Localization : Component
{
    private static ComponentResourceManager _resources;

    static Localization()
    {
        _resources = new ComponentResourceManager(typeof(Localization));
    }

    private IContainer components = null;

    public Localization()
    {
        InitializeComponent();
    }

    public Localization(IContainer container)
    {
        container.Add(this);
        InitializeComponent();
    }

    /// <summary>
    /// Holt einen Text aus den Ressourcen
    /// </summary>
    /// <param name="name">Der Name des Textes</param>
    /// <returns>Der Text aus den Ressourcen</returns>
    public static String GetString(String name)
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
