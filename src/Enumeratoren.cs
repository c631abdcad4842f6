/*
 * Defines serializable enumerations for marker shapes and alignment options.
 */
using System;
namespace Shotput
{
    [Serializable]
    public enum ZeichenStile { Punkt, Kreis, Diamant, Rechteck, Dreieck }

    [Serializable]
    public enum Ausrichtung { TopOrLeft, BottomOrRight, Fixed }
}
