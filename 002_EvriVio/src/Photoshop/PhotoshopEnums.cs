/*
 * Declares layer-kind and dialog-mode enumerations that start at 1 and count up, so psTextLayer is
 * 2 and psDisplayNoDialogs is 3. A value of zero matches no member.
 */
using Microsoft.CSharp.RuntimeBinder;
namespace Photoshop;
public enum PsLayerKind
{
    psNormalLayer = 1,
    psTextLayer,
    psSolidFillLayer,
    psGradientFillLayer,
    psPatternFillLayer,
    psLevelsLayer,
    psCurvesLayer,
    psColorBalanceLayer,
    psBrightnessContrastLayer,
    psHueSaturationLayer,
    psSelectiveColorLayer,
    psChannelMixerLayer,
    psGradientMapLayer,
    psInversionLayer,
    psThresholdLayer,
    psPosterizeLayer,
    psSmartObjectLayer,
    psPhotoFilterLayer,
    psExposureLayer,
    psLayer3D,
    psVideoLayer,
    psBlackAndWhiteLayer,
    psVibrance,
    psColorLookup
}

public enum PsDialogModes
{
    psDisplayAllDialogs = 1,
    psDisplayErrorDialogs,
    psDisplayNoDialogs
}
