/*
 * Edit marks: Green and 修改 share value 1, Red is 2.
 */
namespace QuaveTro.DAL
{
    public enum EditFlag
    {
        Green = 1,
        修改 = 1,
        Red = 2
    }
}
