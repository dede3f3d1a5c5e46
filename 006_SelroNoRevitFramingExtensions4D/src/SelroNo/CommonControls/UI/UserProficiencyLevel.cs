/*
 * The two working modes a user can be in, basic or expert.
 */
namespace SelroNo.CommonControls.UI
{
    public enum UserProficiencyLevel
    {
        BasicMode,
        ExpertMode
    }
}
