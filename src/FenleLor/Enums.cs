namespace FenleLor
{
    using System;

    /// <summary>
    /// Bits of the editor layout, combined in GUIElements.
    /// </summary>
    [Flags]
    public enum EditorGUI
    {
        wpguiRuler = 1,
        wpguiVertScrollBar = 2,
        wpguiHorzScrollBar = 4,
        wpguiVertRuler = 8,
        wpguiPanelV1 = 16,
        wpguiPanelV2 = 32,
        wpguiPanelH1 = 64
    }

    /// <summary>
    /// The kind of a header or footer block, passed to OnGetSpecialText.
    /// </summary>
    public enum DataBlockKind
    {
    }

    /// <summary>
    /// The kind of a text object.
    /// </summary>
    public enum TextObjTypes
    {
        wpobjTextObject
    }
}
