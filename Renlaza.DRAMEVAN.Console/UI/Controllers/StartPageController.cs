namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    /// <summary>
    /// Controlador de la vista StartPage
    /// </summary>
    internal class StartPageController
    {
    }
}
