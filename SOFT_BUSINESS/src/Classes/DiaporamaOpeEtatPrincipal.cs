using System.Windows.Forms;
using SOFT_BUSINESS.Classes.Devices;

namespace SOFT_BUSINESS.Classes
{
    /// <summary>
    /// Values are explicit and likely stored, so keep numbers fixed when adding modes; -1 marks an
    /// error and 0 no mode.
    /// </summary>
    public enum eMode
    {
        Mode_Error = -1,
        /// <summary>
        /// Alarme + Batterie
        /// </summary>
        Mode_Aucun = 0,
        /// <summary>
        /// Ventilation + Communication + Alarme + Batterie
        /// </summary>
        Mode_ConfigModBus = 1,
        /// <summary>
        /// Alarme + Batterie
        /// </summary>
        Mode_ConfigUsbRf = 2,
        /// <summary>
        /// Ventilation + Communication + Alarme + Batterie
        /// </summary>
        Mode_ConfigModBusUsbRf = 3,
        /// <summary>
        /// Aucun
        /// </summary>
        Mode_ConfigLight = 4,
        /// <summary>
        /// Ventilation + Communication + Alarme + Batterie
        /// </summary>
        Mode_ConfigTCPModBus = 5,
        /// <summary>
        /// Ventilation + Communication + Alarme + Batterie
        /// </summary>
        Mode_ConfigTCPModBusUsbRf = 6,
        /// <summary>
        /// Ventilation + Communication + Alarme + Batterie
        /// </summary>
        Mode_ConfigModBusTcpIp = 7,
        /// <summary>
        /// Ventilation + Communication + Alarme + Batterie
        /// </summary>
        Mode_ConfigModBusUsbRfTcpIp = 8
    }

    /// <summary>
    /// Flag-like: GraphicAndSynoptic (3) equals Graphic (1) plus Synoptic (2), though the enum has
    /// no Flags attribute.
    /// </summary>
    public enum eTypePage
    {
        No = 0,
        Graphic = 1,
        Synoptic = 2,
        GraphicAndSynoptic = 3
    }

    /// <summary>
    /// Starts at 1, so the default value 0 of this enum is not a named member.
    /// </summary>
    public enum eTypeConfiguration
    {
        Visualisation = 1,
        VisualisationLight = 2,
        ConfigJournal = 3
    }

    /// <summary>
    /// Explicit numbers; ReloadConfig is 6 and new actions should take unused values.
    /// </summary>
    public enum eMotorAction
    {
        No = 0,
        Init = 1,
        Start = 2,
        Stop = 3,
        PauseProcess = 4, 
        StartProcess = 5,
        ReloadConfig=6
    }
}
