/*
 * Holds a nested model of ports, each with an IEC 101 client, client options and data units, and
 * flattens it into an Enip2MStructure of fixed-size address tables. ReadEnip2MConfiguration walks
 * three ports in order and maps data units by position: the first 8 to TU slots, the next 24 to TS
 * slots and the last 76 to TI slots. Failed checks stop the walk early and leave valid false, so
 * callers must test valid before using any slot. Slots that are not enabled keep Enable false and
 * Adr 0.
 */
using System;
using System.Collections.Generic;

namespace Enkm_Configurator.Json.Enip2
{
    /// <summary>
    /// Ports must hold exactly three entries for conversion to succeed.
    /// </summary>
    public class Enip2MConfiguration
    {
        public List<Port> Ports
        {
            get;
            set;
        }
    }

    public class Port
    {
        public Client Iec101Client
        {
            get;
            set;
        }
    }

    public class Client
    {
        public System.UInt16 AsduAddress
        {
            get;
            set;
        }
        public ClientOptions ClientOptions
        {
            get;
            set;
        }
        /// <summary>
        /// This list is expected to hold exactly 108 units, and a unit's position, not its Address,
        /// decides which TU, TS or TI slot it fills.
        /// </summary>
        public List<DataUnit> DataUnits
        {
            get;
            set;
        }
    }

    /// <summary>
    /// These are client-wide switches: a data unit flag enables a TS or TI slot only when the
    /// matching switch here is also on.
    /// </summary>
    public class ClientOptions
    {
        public bool PeriodicAlgorithm
        {
            get;
            set;
        }
        public bool AdaptiveAlgorithm
        {
            get;
            set;
        }
        public bool BackgroundScanAdaptiveAlgorithm
        {
            get;
            set;
        }
        public bool BackgroundScanPeriodicAlgorithm
        {
            get;
            set;
        }
        public bool BackgroundScanOnActualityChange
        {
            get;
            set;
        }
    }

    public class DataUnit
    {
        public System.UInt16 Address
        {
            get;
            set;
        }
        public DataUnitOptions Options
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Only Adaptive, Periodic and BackgroundScan here decide whether a TS or TI slot is enabled.
    /// </summary>
    public class DataUnitOptions
    {
        public bool Command100
        {
            get;
            set;
        }
        public bool Command100Group1
        {
            get;
            set;
        }
        public bool Command101
        {
            get;
            set;
        }
        public bool Command101Group1
        {
            get;
            set;
        }
        public bool Adaptive
        {
            get;
            set;
        }
        public bool Periodic
        {
            get;
            set;
        }
        public bool BackgroundScan
        {
            get;
            set;
        }
    }
    

    public class Enip2MConfigurationMethods
    {
        /// <summary>
        /// A structure is returned in every case, and valid becomes true only after all three ports
        /// pass every check. A failure on port 1 leaves port 0 fully filled and port 1 partly
        /// filled, but with valid false.
        /// </summary>
        public Enip2MStructure ReadEnip2MConfiguration(Enip2MConfiguration Enip2MConfiguration)
        {
            Enip2MStructure ret = new Enip2MStructure();
            ret.valid = false;

            if (Enip2MConfiguration.Ports == null || Enip2MConfiguration.Ports.Count != 3)
                return ret;

            for (int i = 0; i < 3; ++i)
            {
                if (Enip2MConfiguration.Ports[i].Iec101Client == null || Enip2MConfiguration.Ports[i].Iec101Client.DataUnits == null)
                    return ret;

                // AsduAddress is copied before the count check, so it is set even on a port that
                // then fails.
                ret.Ports[i].AsduAddress = Enip2MConfiguration.Ports[i].Iec101Client.AsduAddress;

                // The required count is 108 = 8 TU + 24 TS + 76 TI; any other count, including an
                // empty list, makes the result invalid.
                if (Enip2MConfiguration.Ports[i].Iec101Client.DataUnits.Count != (8 + 24 + 76))
                    return ret;

                // TU slots are always enabled and take the address without reading Options, so a
                // null Options is accepted in this range.
                for (int j = 0; j < 8; ++j)
                {
                    ret.Ports[i].TU_Adressing[j].Enable = true;
                    ret.Ports[i].TU_Adressing[j].Adr = Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j].Address;
                }
                // TS slot j comes from unit j + 8 and is enabled when Adaptive meets
                // AdaptiveAlgorithm, Periodic meets PeriodicAlgorithm, or BackgroundScan meets any
                // background switch. Example: unit 10 with Periodic and PeriodicAlgorithm on fills
                // TS slot 2 with its Address. With only Adaptive set and AdaptiveAlgorithm off,
                // slot 2 stays disabled at 0.
                for (int j = 0; j < 24; ++j)
                {
                    // A unit without Options ends the whole conversion as invalid.
                    if (Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 8].Options == null)
                        return ret;

                    // All three checks write the same values, so the result is their logical OR
                    // and their order does not matter.
                    if (
                        Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 8].Options.Adaptive
                        && Enip2MConfiguration.Ports[i].Iec101Client.ClientOptions.AdaptiveAlgorithm
                        )
                    {
                        ret.Ports[i].TS_Adressing[j].Enable = true;
                        ret.Ports[i].TS_Adressing[j].Adr = Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 8].Address;
                        continue;
                    }
                    if (
                        Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 8].Options.Periodic
                        && Enip2MConfiguration.Ports[i].Iec101Client.ClientOptions.PeriodicAlgorithm
                        )
                    {
                        ret.Ports[i].TS_Adressing[j].Enable = true;
                        ret.Ports[i].TS_Adressing[j].Adr = Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 8].Address;
                        continue;
                    }
                    if (
                        Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 8].Options.BackgroundScan
                        && (
                            Enip2MConfiguration.Ports[i].Iec101Client.ClientOptions.BackgroundScanAdaptiveAlgorithm
                            ||
                            Enip2MConfiguration.Ports[i].Iec101Client.ClientOptions.BackgroundScanOnActualityChange
                            ||
                            Enip2MConfiguration.Ports[i].Iec101Client.ClientOptions.BackgroundScanPeriodicAlgorithm
                        )
                        )
                    {
                        ret.Ports[i].TS_Adressing[j].Enable = true;
                        ret.Ports[i].TS_Adressing[j].Adr = Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 8].Address;
                        continue;
                    }
                    else
                        continue;
                }
                // TI slot j comes from unit j + 32 and follows the same three pairings as the TS
                // loop.
                for (int j = 0; j < 76; ++j)
                {
                    if (Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 32].Options == null)
                        return ret;

                    if (
                        Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 32].Options.Adaptive
                        && Enip2MConfiguration.Ports[i].Iec101Client.ClientOptions.AdaptiveAlgorithm
                        )
                    {
                        ret.Ports[i].TI_Adressing[j].Enable = true;
                        ret.Ports[i].TI_Adressing[j].Adr = Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 32].Address;
                        continue;
                    }
                    if (
                        Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 32].Options.Periodic
                        && Enip2MConfiguration.Ports[i].Iec101Client.ClientOptions.PeriodicAlgorithm
                        )
                    {
                        ret.Ports[i].TI_Adressing[j].Enable = true;
                        ret.Ports[i].TI_Adressing[j].Adr = Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 32].Address;
                        continue;
                    }
                    if (
                        Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 32].Options.BackgroundScan
                        && (
                            Enip2MConfiguration.Ports[i].Iec101Client.ClientOptions.BackgroundScanAdaptiveAlgorithm
                            ||
                            Enip2MConfiguration.Ports[i].Iec101Client.ClientOptions.BackgroundScanOnActualityChange
                            ||
                            Enip2MConfiguration.Ports[i].Iec101Client.ClientOptions.BackgroundScanPeriodicAlgorithm
                        )
                        )
                    {
                        ret.Ports[i].TI_Adressing[j].Enable = true;
                        ret.Ports[i].TI_Adressing[j].Adr = Enip2MConfiguration.Ports[i].Iec101Client.DataUnits[j + 32].Address;
                        continue;
                    }
                    else
                        continue;
                }
            }
            
            // This is reached only when all three ports have passed.
            ret.valid = true;
            return ret;
        }
    }

    /// <summary>
    /// The constructor allocates three Adressing entries, so Ports holds three ports whether or not
    /// valid is set.
    /// </summary>
    public class Enip2MStructure
    {
        public bool valid;
        public Adressing[] Ports;
        public Enip2MStructure()
        {
            Ports = new Adressing[3];
            for (int i = 0; i < 3; ++i)
            {
                Ports[i] = new Adressing();
            }
        }
    }

    public class Adressing
    {
        public UInt16 AsduAddress;
        public Adress[] TU_Adressing;
        public Adress[] TS_Adressing;
        public Adress[] TI_Adressing;

        /// <summary>
        /// Every slot is allocated up front, so indexing TU 0–7, TS 0–23 and TI 0–75 never hits
        /// null; each slot starts with Enable false and Adr 0.
        /// </summary>
        public Adressing()
        {
            TU_Adressing = new Adress[8];
            TS_Adressing = new Adress[24];
            TI_Adressing = new Adress[76];
            for (int i = 0; i < 8; ++i)
            {
                TU_Adressing[i] = new Adress();
            }
            for (int i = 0; i < 24; ++i)
            {
                TS_Adressing[i] = new Adress();
            }
            for (int i = 0; i < 76; ++i)
            {
                TI_Adressing[i] = new Adress();
            }
        }

    }
    public class Adress
    {
        public bool Enable;
        public UInt16 Adr;
        public Adress() { }
    }
}
