namespace ValraLin.PDF.Core.Enums;

public enum PFontStyle
{
    Regular = 0,
    Bold = 1,
    Italic = 2
}

/// <summary>
/// Each name matches a PDFsharp PageSize.
/// </summary>
public enum PPageSize
{
    A4
}

public enum PPageType
{
    First,
    Next
}

public enum PStringAlignment
{
    Near,
    Center,
    Far
}
