/*
 * Binds entities of Quavenor.Contracts.Entry to their tables by deriving from BaseDao with no
 * members of their own; every new instance of one of these classes runs BaseDao's reflection over
 * its entity again.
 */
namespace Quavenor.Services.DAL.Dao
{
    using Quavenor.Contracts.Entry;

    // One DAO per table; BaseDao does the work (table t_ + snake_case of the entity name).
    public class AssistantDao : BaseDao<Assistant> { }
    /// <summary>
    /// AssistantGroup maps to t_assistant_group.
    /// </summary>
    public class AssistantGroupDao : BaseDao<AssistantGroup> { }
    public class AssistantMapDao : BaseDao<AssistantMap> { }
    public class BillCooperationDao : BaseDao<BillCooperation> { }
    public class BillDao : BaseDao<Bill> { }
    public class BillDishDao : BaseDao<BillDish> { }
    public class BillDishMaterialDao : BaseDao<BillDishMaterial> { }
    public class BillDishPromotionDao : BaseDao<BillDishPromotion> { }
    public class BillFreeDao : BaseDao<BillFree> { }
    public class BillPackageDishDao : BaseDao<BillPackageDish> { }
    public class BillPaymentDao : BaseDao<BillPayment> { }
    /// <summary>
    /// The Re part becomes its own word: t_bill_re_cooperation.
    /// </summary>
    public class BillReCooperationDao : BaseDao<BillReCooperation> { }
    public class BillReDao : BaseDao<BillRe> { }
    public class BillReDishDao : BaseDao<BillReDish> { }
    public class BillReDishMaterialDao : BaseDao<BillReDishMaterial> { }
    public class BillReDishPromotionDao : BaseDao<BillReDishPromotion> { }
    public class BillReFreeDao : BaseDao<BillReFree> { }
    public class BillRePackageDishDao : BaseDao<BillRePackageDish> { }
    public class BillRePaymentDao : BaseDao<BillRePayment> { }
    public class BranchDao : BaseDao<Branch> { }
    /// <summary>
    /// BusinessHours keeps its plural: t_business_hours.
    /// </summary>
    public class BusinessHoursDao : BaseDao<BusinessHours> { }
    public class CooperationCustomerDao : BaseDao<CooperationCustomer> { }
    public class CooperationDao : BaseDao<Cooperation> { }
    public class CustomBillPrintRecordDao : BaseDao<CustomBillPrintRecord> { }
    public class CustomerDao : BaseDao<Customer> { }
    /// <summary>
    /// This Dictionary is the entity from Quavenor.Contracts.Entry, since the file imports no
    /// collections namespace; its table is t_dictionary.
    /// </summary>
    public class DictionaryDao : BaseDao<Dictionary> { }
    public class DiscountItemDao : BaseDao<DiscountItem> { }
    public class DiscountRuleDao : BaseDao<DiscountRule> { }
    public class DishCategoryDao : BaseDao<DishCategory> { }
    public class DishDao : BaseDao<Dish> { }
    public class EmployeeDao : BaseDao<Employee> { }
    public class FreeCustomerDao : BaseDao<FreeCustomer> { }
    public class PackageComponentDao : BaseDao<PackageComponent> { }
    public class PackageDishDao : BaseDao<PackageDish> { }
    public class PaymentTypeDao : BaseDao<PaymentType> { }
    public class PosterDao : BaseDao<Poster> { }
    public class PracticeDao : BaseDao<Practice> { }
    public class PromotionDao : BaseDao<Promotion> { }
    /// <summary>
    /// Queue here is likewise the entity type, not a collection, and maps to t_queue.
    /// </summary>
    public class QueueDao : BaseDao<Queue> { }
    /// <summary>
    /// SessionId gives t_session_id.
    /// </summary>
    public class SessionIdDao : BaseDao<SessionId> { }
    public class TableCategoryDao : BaseDao<TableCategory> { }
    public class TableDao : BaseDao<Table> { }
    public class TableZoneDao : BaseDao<TableZone> { }
    public class TasteDao : BaseDao<Taste> { }
    public class TransferDao : BaseDao<Transfer> { }
    public class TransferPrintRecordDao : BaseDao<TransferPrintRecord> { }
    /// <summary>
    /// VersionControl gives t_version_control; renaming any entity class also renames the table its
    /// DAO reads.
    /// </summary>
    public class VersionControlDao : BaseDao<VersionControl> { }
}
