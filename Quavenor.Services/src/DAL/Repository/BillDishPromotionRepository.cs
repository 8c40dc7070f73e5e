/*
 * An empty repository class that holds no state.
 */
namespace Quavenor.Services.DAL.Repository
{
    public class BillDishPromotionRepository
    {
        public BillDishPromotionRepository()
        {

        }
    }
}
