using System.Runtime.InteropServices;

namespace PlatformClientOAuth2
{
    /// <summary>
    /// Interfaz COM del componente: recibe y devuelve JSON.
    /// </summary>
    [ComVisible(true)]
    [Guid("3C0E1B6A-2F4D-4B8E-9A71-5D2C8E6F4A10")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IClientOAuth2
    {
        string GetToken(string data);
        string RefreshToken(string data);
    }
}
