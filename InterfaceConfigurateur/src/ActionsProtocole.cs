namespace InterfaceConfigurateur
{
    /// <summary>
    /// Action demandée au compteur d'impulsions d'un Kistock (octet "action" de la trame)
    /// </summary>
    public enum ActionsProtocole : byte
    {
        Lecture = 0,
        Ecriture = 1
    }
}
