/*
 * Pairs an on/off flag (Enabled) with a text (Description); the first two constructors set
 * Description to an empty string, and the flag stays false unless a value is passed.
 */
using System;

/// <summary>
/// Status für die Suche
/// </summary>
sealed class ScanOptions
{
    Boolean _cancel;
    String _text;

    public ScanOptions()
    {
        Description = String.Empty;
    }

    public ScanOptions(Boolean cancel)
    {
        Enabled = cancel;
        Description = String.Empty;
    }

    public ScanOptions(Boolean cancel, String text)
    {
        Enabled = cancel;
        Description = text;
    }

    public Boolean Enabled
    {
        get { return this._cancel; }
        set { this._cancel = value; }
    }

    public String Description
    {
        get { return this._text; }
        set { this._text = value; }
    }
}
