namespace ClientSocketGUI.Utils
{
    /// <summary>
    /// Тип печати
    /// </summary>
    public enum PrintType
    {
        /// <summary>
        /// автоматически
        /// </summary>
        Auto,


        /// <summary>
        /// обычный 
        /// </summary>
        Normal,


        /// <summary>
        /// линия
        /// </summary>
        Line
    }
}
