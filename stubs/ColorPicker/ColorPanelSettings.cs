// Stands in for ColorPanelSettings of the Color Picker.NET control library
// (Sano.PersonalProjects.ColorPicker.Controls), which no package registry serves.
// MyColorDialog's designer code reads an instance from MyColorDialog.resx and hands it to
// ColorPanel.Settings; no setting is read by the stand-in panel, so it carries none.
using System;

namespace Sano.PersonalProjects.ColorPicker.Controls
{
    [Serializable]
    public class ColorPanelSettings
    {
    }
}
