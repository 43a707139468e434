// Stand-in for the SHDocVw COM interop (Internet Explorer automation): only the member the program calls.
namespace SHDocVw
{
    public interface InternetExplorer
    {
        void Quit();
    }
}
