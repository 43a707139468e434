namespace QuaveTro.DAL
{
    public enum EditFlag
    {
        Green = 1,
        Red = 2
    }
}
