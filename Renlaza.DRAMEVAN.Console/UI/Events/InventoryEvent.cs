namespace Renlaza.DRAMEVAN.Console.UI.Events
{
    /// <summary>
    /// Evento que indica que se recibió el inventario
    /// </summary>
    internal class InventoryEvent
    {
        /// <summary>
        /// Obtiene o establece el inventario recibido
        /// </summary>
        public object Inventory { get; set; }

        /// <summary>
        /// Obtiene o establece el codigo de sesion
        /// </summary>
        public string SessionCode { get; set; }
    }
}
