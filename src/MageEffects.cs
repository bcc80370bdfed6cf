using System;

namespace Mage.Effects
{
    /// <summary>
    /// Parameters of the screen fading effect.
    /// </summary>
    [Serializable]
    public class FadingParams
    {
    }

    /// <summary>
    /// Parameters of the darkened back screen behind a view such as the parental gate.
    /// </summary>
    [Serializable]
    public class BackScreenParams
    {
    }
}
