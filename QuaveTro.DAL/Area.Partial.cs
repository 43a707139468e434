namespace QuaveTro.DAL
{
    public partial class Area
    {
    }
}
