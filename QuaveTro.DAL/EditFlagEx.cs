/*
 * Maps EditFlag values to lowercase labels: Green gives "green", Red gives "red", and any other
 * value falls back to its enum name.
 */
namespace QuaveTro.DAL
{
    public static class EditFlagEx
    {
        public static string ToLocalString(this EditFlag flag)
        {
            switch (flag)
            {
                case EditFlag.Green:
                    return "green";
                case EditFlag.Red:
                    return "red";
                default:
                    return flag.ToString();
            }
        }
    }
    
}
