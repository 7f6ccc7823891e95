/*
 * Stores per-nozzle fire delays grouped by speed, with one inner list of nozzle-ID/delay pairs per
 * SpeedEnum value.
 */
#region using

using System;
using System.Collections.Generic;
using PrinterStubC;

#endregion using

namespace SolteBex
{
    [Serializable]
    public struct SDelayFireList
    {
        public SDelayFireList(object obj)
        {
            SDelayFires = new List<List<SDelayFire>>();
            // One inner list is created per enum member, indexed in Enum.GetValues order;
            // default(SDelayFireList) leaves SDelayFires null.
            for (var i = 0; i < Enum.GetValues(typeof (SpeedEnum)).Length; i++)
            {
                SDelayFires.Add(new List<SDelayFire>());
            }
        }

        public List<List<SDelayFire>> SDelayFires;
    }

    [Serializable]
    public struct SDelayFire
    {
        public uint iNozzleID;

        public float delayNum;
    }
}
