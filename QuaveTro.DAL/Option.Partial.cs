namespace QuaveTro.DAL
{
    public partial class Option
    {
    }
}
