namespace SOFT_ACTIONS.MBUS.IDENTIFICATION
{
    /// <summary>
    /// Propriété pour l'identification MODBUS sur liaison série
    /// </summary>
    [System.Serializable]
    public class IdentificationProperties
    {
        /// <summary>
        /// Numéro du port COM
        /// </summary>
        public int numPortCom = 1;
        /// <summary>
        /// Vitesse de la liaison (bauds)
        /// </summary>
        public int speedCom = 9600;
    }
}
