/*
 * Hands out one lazily created, shared instance of each repository type through read-only static
 * properties. Each property is paired with a private static field that stays null until its first
 * read. On that read the getter checks the field, takes a lock, checks again, and only then calls
 * the repository's parameterless constructor. Every property uses the same lock object, so no two
 * first-time creations run at the same moment, while later reads never touch the lock. No call
 * order is required: any property may be read first, and a repository that is never read is never
 * constructed.
 */
using System.Web;
using Quavenor.Services.DAL.Repository;

namespace Quavenor.Services
{
    /// <summary>
    /// 数据库上下文
    /// </summary>
    public class DALContext
    {
        /// <summary>
        /// The single monitor shared by every getter below, used only to guard first-time
        /// construction. While one thread holds it, the first access of every other repository
        /// waits. For example, a thread constructing BillRepository makes another thread's first
        /// read of TableRepository wait until that constructor returns. A C# lock is reentrant for
        /// the thread that holds it, so a repository constructor that reads another property of
        /// this class on the same thread does not block itself.
        /// </summary>
        private static object lockInitRepository = new object();        

        #region Exmaple
        /// <summary>
        /// Cache slot for the example repository. Null means not yet built. Once assigned, it is
        /// never cleared, because only this property's getter writes it.
        /// </summary>
        private static ExampleRepository exampleRepository = null;
        public static ExampleRepository ExampleRepository
        {
            // The getter uses the double-checked steps shared by every property in this class.
            // They are commented in detail here; the other getters differ only in the field and
            // the type they construct.
            get
            {
                // Fast path. After the first successful creation the field is non-null, so every
                // later read returns immediately without acquiring the lock.
                if (exampleRepository == null)
                {
                    // Reached only while the field is still null. Two threads can both arrive here
                    // together, and the lock lets just one of them proceed at a time.
                    lock (lockInitRepository)
                    {
                        // Second check inside the lock. Suppose threads A and B both saw null
                        // above. A enters, constructs and assigns, then leaves. B enters, finds
                        // A's instance already stored, and skips construction, so both return A's
                        // object. Without this check, B would build a second instance and
                        // overwrite the field.
                        if (exampleRepository == null)
                        {
                            // If the constructor throws, the assignment never happens and the
                            // exception leaves the getter. The lock statement releases the monitor
                            // on the way out, and the field stays null, so the next read attempts
                            // construction again.
                            exampleRepository = new ExampleRepository();
                        }
                    }
                }
                // Every caller on every thread receives this same object, so whatever state it
                // keeps is shared by all of them.
                return exampleRepository;
            }
        }
        #endregion


        #region Cloud
        private static CloudRepository cloudRepository = null;
        /// <summary>
        /// Read-only, with no setter, so callers cannot swap in a different instance. The one
        /// created here stays cached for as long as this class's static state lives.
        /// </summary>
        public static CloudRepository CloudRepository
        {
            get
            {
                if (cloudRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (cloudRepository == null)
                        {
                            // Runs only on the first read of CloudRepository. Reading
                            // ExampleRepository or any other property never constructs this one.
                            cloudRepository = new CloudRepository();
                        }
                    }
                }
                return cloudRepository;
            }
        }
        #endregion


        #region VersionControl
        /// <summary>
        /// Holds the version control repository once built. The field is private and assigned only
        /// inside this getter, so the getter is the single place where this class creates a
        /// VersionControlRepository.
        /// </summary>
        private static VersionControlRepository versionControlRepository = null;
        public static VersionControlRepository VersionControlRepository
        {
            get
            {
                if (versionControlRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        // Both null checks must test the same field that the assignment below
                        // writes. If a copied block tested one field but assigned another, the
                        // tested field would stay null and every read would construct a new
                        // instance.
                        if (versionControlRepository == null)
                        {
                            versionControlRepository = new VersionControlRepository();
                        }
                    }
                }
                return versionControlRepository;
            }
        }
        #endregion


        #region DAL_Practices        
        /// <summary>
        /// The practices region holds two independent slots. The practice and taste repositories
        /// are each created on their own first read.
        /// </summary>
        private static PracticeRepository practiceRepository = null;
        public static PracticeRepository PracticeRepository
        {
            get
            {
                if (practiceRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (practiceRepository == null)
                        {
                            practiceRepository = new PracticeRepository();
                        }
                    }
                }
                return practiceRepository;
            }
        }

        /// <summary>
        /// Taste repository slot. It shares the class-wide lock with PracticeRepository, so their
        /// first creations cannot overlap even though the two fields are unrelated.
        /// </summary>
        private static TasteRepository tasteRepository = null;
        public static TasteRepository TasteRepository
        {
            get
            {
                if (tasteRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (tasteRepository == null)
                        {
                            tasteRepository = new TasteRepository();
                        }
                    }
                }
                // Returns the instance stored by whichever thread first finished construction, not
                // necessarily the instance this thread would have built.
                return tasteRepository;
            }
        }
        #endregion


        #region DAL_Branch
        /// <summary>
        /// Branch repository slot, null until BranchRepository is first read.
        /// </summary>
        private static BranchRepository branchRepository = null;
        public static BranchRepository BranchRepository
        {
            get
            {
                if (branchRepository == null)
                {
                    // The monitor is acquired only in the short window before the field is set.
                    // Once it is set, the outer check keeps all readers out of this block.
                    lock (lockInitRepository)
                    {
                        if (branchRepository == null)
                        {
                            branchRepository = new BranchRepository();
                        }
                    }
                }
                return branchRepository;
            }
        }
        #endregion


        #region DAL_Poster
        /// <summary>
        /// The explicit null initializer matches the default value of a static reference field. The
        /// first read of PosterRepository therefore always takes the creation path.
        /// </summary>
        private static PosterRepository posterRepository = null;
        public static PosterRepository PosterRepository
        {
            get
            {
                if (posterRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (posterRepository == null)
                        {
                            posterRepository = new PosterRepository();
                        }
                    }
                }
                return posterRepository;
            }
        }
        #endregion


        #region DAL_Dish
        /// <summary>
        /// The dish region groups five repositories with separate fields. Reading DishRepository
        /// leaves the category, package and promotion slots untouched.
        /// </summary>
        private static DishRepository dishRepository = null;
        public static DishRepository DishRepository
        {
            get
            {
                if (dishRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (dishRepository == null)
                        {
                            // Runs at most once for each successful creation. Later reads of
                            // DishRepository return the object built here.
                            dishRepository = new DishRepository();
                        }
                    }
                }
                return dishRepository;
            }
        }

        /// <summary>
        /// Dish category slot, filled independently of the dish slot above it.
        /// </summary>
        private static DishCategoryRepository dishCategoryRepository = null;
        public static DishCategoryRepository DishCategoryRepository
        {
            get
            {
                if (dishCategoryRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (dishCategoryRepository == null)
                        {
                            dishCategoryRepository = new DishCategoryRepository();
                        }
                    }
                }
                return dishCategoryRepository;
            }
        }

        /// <summary>
        /// Package dish slot. Its first construction waits on the same lock as every other
        /// repository's first construction.
        /// </summary>
        private static PackageDishRepository packageDishRepository = null;
        public static PackageDishRepository PackageDishRepository
        {
            get
            {
                if (packageDishRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (packageDishRepository == null)
                        {
                            packageDishRepository = new PackageDishRepository();
                        }
                    }
                }
                return packageDishRepository;
            }
        }

        /// <summary>
        /// Package component slot, created lazily on the first read of PackageComponentRepository.
        /// </summary>
        private static PackageComponentRepository packageComponentRepository = null;
        public static PackageComponentRepository PackageComponentRepository
        {
            get
            {
                if (packageComponentRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (packageComponentRepository == null)
                        {
                            packageComponentRepository = new PackageComponentRepository();
                        }
                    }
                }
                return packageComponentRepository;
            }
        }

        /// <summary>
        /// Promotion repository slot. Because the property is read-only, code that needs a separate
        /// PromotionRepository must construct one itself; this property only hands back the cached
        /// instance.
        /// </summary>
        private static PromotionRepository promotionRepository = null;
        public static PromotionRepository PromotionRepository
        {
            get
            {
                if (promotionRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (promotionRepository == null)
                        {
                            promotionRepository = new PromotionRepository();
                        }
                    }
                }
                return promotionRepository;
            }
        }
        #endregion


        #region DAL_Employee
        /// <summary>
        /// Employee repository slot. To add a repository, repeat this field-and-property pair with
        /// a new field, keep both null checks, and lock on the same shared object.
        /// </summary>
        private static EmployeeRepository employeeRepository = null;
        public static EmployeeRepository EmployeeRepository
        {
            get
            {
                if (employeeRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (employeeRepository == null)
                        {
                            employeeRepository = new EmployeeRepository();
                        }
                    }
                }
                return employeeRepository;
            }
        }
        #endregion
        

        #region DAL_Cooperation
        /// <summary>
        /// The cooperation region gives the cooperation and cooperation-customer repositories
        /// separate slots, each constructed on its own first read.
        /// </summary>
        private static CooperationRepository cooperationRepository = null;
        public static CooperationRepository CooperationRepository
        {
            get
            {
                if (cooperationRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (cooperationRepository == null)
                        {
                            cooperationRepository = new CooperationRepository();
                        }
                    }
                }
                return cooperationRepository;
            }
        }

        /// <summary>
        /// Cooperation customer slot. It stays null until CooperationCustomerRepository is read,
        /// even if CooperationRepository is already in use.
        /// </summary>
        private static CooperationCustomerRepository cooperationCustomerRepository = null;
        public static CooperationCustomerRepository CooperationCustomerRepository
        {
            get
            {
                if (cooperationCustomerRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (cooperationCustomerRepository == null)
                        {
                            // If two threads race here on first access, only the thread holding
                            // the lock runs this constructor. The other thread reuses that result
                            // after its inner check.
                            cooperationCustomerRepository = new CooperationCustomerRepository();
                        }
                    }
                }
                return cooperationCustomerRepository;
            }
        }
        #endregion


        #region DAL_Customer
        /// <summary>
        /// Customer repository slot, built once on its first read and then reused for the rest of
        /// the run.
        /// </summary>
        private static CustomerRepository customerRepository = null;
        public static CustomerRepository CustomerRepository
        {
            get
            {
                if (customerRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (customerRepository == null)
                        {
                            customerRepository = new CustomerRepository();
                        }
                    }
                }
                return customerRepository;
            }
        }

        /// <summary>
        /// Free customer slot, independent of CustomerRepository. Reading either property never
        /// constructs the other property's repository.
        /// </summary>
        private static FreeCustomerRepository freeCustomerRepository = null;
        public static FreeCustomerRepository FreeCustomerRepository
        {
            get
            {
                if (freeCustomerRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (freeCustomerRepository == null)
                        {
                            freeCustomerRepository = new FreeCustomerRepository();
                        }
                    }
                }
                return freeCustomerRepository;
            }
        }
        #endregion


        #region DAL_DiscountRule
        /// <summary>
        /// Discount rule slot, created on the first read of DiscountRuleRepository.
        /// </summary>
        private static DiscountRuleRepository discountRuleRepository = null;
        public static DiscountRuleRepository DiscountRuleRepository
        {
            get
            {
                if (discountRuleRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (discountRuleRepository == null)
                        {
                            discountRuleRepository = new DiscountRuleRepository();
                        }
                    }
                }
                return discountRuleRepository;
            }
        }

        /// <summary>
        /// Discount item slot. The rule and item repositories are separate objects, and each is
        /// cached once.
        /// </summary>
        private static DiscountItemRepository discountItemRepository = null;
        public static DiscountItemRepository DiscountItemRepository
        {
            get
            {
                if (discountItemRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (discountItemRepository == null)
                        {
                            discountItemRepository = new DiscountItemRepository();
                        }
                    }
                }
                return discountItemRepository;
            }
        }
        #endregion


        #region DAL_Setting
        /// <summary>
        /// The setting region holds five independent slots, starting with business hours. Each one
        /// is built only when its own property is first read.
        /// </summary>
        private static BusinessHoursRepository businessHoursRepository = null;
        public static BusinessHoursRepository BusinessHoursRepository
        {
            get
            {
                if (businessHoursRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (businessHoursRepository == null)
                        {
                            // If this constructor fails, businessHoursRepository stays null, so
                            // the next reader retries construction instead of receiving a partly
                            // made object.
                            businessHoursRepository = new BusinessHoursRepository();
                        }
                    }
                }
                return businessHoursRepository;
            }
        }

        /// <summary>
        /// Payment type slot. Its first creation shares the class-wide lock with the other setting
        /// repositories.
        /// </summary>
        private static PaymentTypeRepository paymentTypeRepository = null;
        public static PaymentTypeRepository PaymentTypeRepository
        {
            get
            {
                if (paymentTypeRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (paymentTypeRepository == null)
                        {
                            paymentTypeRepository = new PaymentTypeRepository();
                        }
                    }
                }
                return paymentTypeRepository;
            }
        }

        /// <summary>
        /// Custom bill print record slot, null until CustomBillPrintRecordRepository is first read.
        /// </summary>
        private static CustomBillPrintRecordRepository customBillPrintRecordRepository = null;
        public static CustomBillPrintRecordRepository CustomBillPrintRecordRepository
        {
            get
            {
                if (customBillPrintRecordRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (customBillPrintRecordRepository == null)
                        {
                            customBillPrintRecordRepository = new CustomBillPrintRecordRepository();
                        }
                    }
                }
                return customBillPrintRecordRepository;
            }
        }

        /// <summary>
        /// Dictionary repository slot. Once set, the outer check alone satisfies every later read.
        /// </summary>
        private static DictionaryRepository dictionaryRepository = null;
        public static DictionaryRepository DictionaryRepository
        {
            get
            {
                if (dictionaryRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (dictionaryRepository == null)
                        {
                            dictionaryRepository = new DictionaryRepository();
                        }
                    }
                }
                return dictionaryRepository;
            }
        }

        /// <summary>
        /// Transfer print record slot. It is separate from the transfer repository cached further
        /// down, and reading one does not create the other.
        /// </summary>
        private static TransferPrintRecordRepository transferPrintRecordRepository = null;
        public static TransferPrintRecordRepository TransferPrintRecordRepository
        {
            get
            {
                if (transferPrintRecordRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (transferPrintRecordRepository == null)
                        {
                            transferPrintRecordRepository = new TransferPrintRecordRepository();
                        }
                    }
                }
                return transferPrintRecordRepository;
            }
        }
        #endregion


        #region DAL_Table
        /// <summary>
        /// The table region caches three separate repositories: tables, table categories and table
        /// zones.
        /// </summary>
        private static TableRepository tableRepository = null;
        public static TableRepository TableRepository
        {
            get
            {
                if (tableRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (tableRepository == null)
                        {
                            tableRepository = new TableRepository();
                        }
                    }
                }
                return tableRepository;
            }
        }

        /// <summary>
        /// Table category slot, built independently of TableRepository.
        /// </summary>
        private static TableCategoryRepository tableCategoryRepository = null;
        public static TableCategoryRepository TableCategoryRepository
        {
            get
            {
                if (tableCategoryRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (tableCategoryRepository == null)
                        {
                            tableCategoryRepository = new TableCategoryRepository();
                        }
                    }
                }
                return tableCategoryRepository;
            }
        }

        /// <summary>
        /// Table zone slot. Its creation never waits on anything except the shared lock.
        /// </summary>
        private static TableZoneRepository tableZoneRepository = null;
        public static TableZoneRepository TableZoneRepository
        {
            get
            {
                if (tableZoneRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (tableZoneRepository == null)
                        {
                            tableZoneRepository = new TableZoneRepository();
                        }
                    }
                }
                return tableZoneRepository;
            }
        }
        #endregion


        #region DAL_Printer
        /// <summary>
        /// The printer region keeps separate slots for the log and queue repositories.
        /// </summary>
        private static PrinterLogRepository printerLogRepository = null;
        public static PrinterLogRepository PrinterLogRepository
        {
            get
            {
                if (printerLogRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (printerLogRepository == null)
                        {
                            printerLogRepository = new PrinterLogRepository();
                        }
                    }
                }
                return printerLogRepository;
            }
        }

        /// <summary>
        /// Printer queue slot. It is created on its first read, and callers on every thread then
        /// share that instance.
        /// </summary>
        private static PrinterQueueRepository printerQueueRepository = null;
        public static PrinterQueueRepository PrinterQueueRepository
        {
            get
            {
                if (printerQueueRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (printerQueueRepository == null)
                        {
                            printerQueueRepository = new PrinterQueueRepository();
                        }
                    }
                }
                return printerQueueRepository;
            }
        }
        #endregion
        

        #region DAL_SessionId
        /// <summary>
        /// Session id repository slot, filled on the first read of SessionIdRepository.
        /// </summary>
        private static SessionIdRepository sessionIdRepository = null;
        public static SessionIdRepository SessionIdRepository
        {
            get
            {
                if (sessionIdRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (sessionIdRepository == null)
                        {
                            sessionIdRepository = new SessionIdRepository();
                        }
                    }
                }
                return sessionIdRepository;
            }
        }
        #endregion
        

        #region DAL_Transfer
        /// <summary>
        /// Transfer repository slot, independent of the transfer print record slot in the setting
        /// region.
        /// </summary>
        private static TransferRepository transferRepository = null;
        public static TransferRepository TransferRepository
        {
            get
            {
                if (transferRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (transferRepository == null)
                        {
                            transferRepository = new TransferRepository();
                        }
                    }
                }
                return transferRepository;
            }
        }
        #endregion
        

        #region DAL_Queue
        /// <summary>
        /// Queue repository slot. It is distinct from PrinterQueueRepository, and each has its own
        /// field and first-read construction.
        /// </summary>
        private static QueueRepository queueRepository = null;
        public static QueueRepository QueueRepository
        {
            get
            {
                if (queueRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (queueRepository == null)
                        {
                            queueRepository = new QueueRepository();
                        }
                    }
                }
                return queueRepository;
            }
        }
        #endregion
        

        #region DAL_Assistant
        /// <summary>
        /// The assistant region caches three repositories: groups, assistants and the map between
        /// them. Each is constructed separately.
        /// </summary>
        private static AssistantGroupRepository assistantGroupRepository = null;
        public static AssistantGroupRepository AssistantGroupRepository
        {
            get
            {
                if (assistantGroupRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (assistantGroupRepository == null)
                        {
                            assistantGroupRepository = new AssistantGroupRepository();
                        }
                    }
                }
                return assistantGroupRepository;
            }
        }

        /// <summary>
        /// Assistant slot. Reading AssistantGroupRepository first does not cause this one to be
        /// built.
        /// </summary>
        private static AssistantRepository assistantRepository = null;
        public static AssistantRepository AssistantRepository
        {
            get
            {
                if (assistantRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (assistantRepository == null)
                        {
                            assistantRepository = new AssistantRepository();
                        }
                    }
                }
                return assistantRepository;
            }
        }

        /// <summary>
        /// Assistant map slot, created lazily like the two assistant slots above.
        /// </summary>
        private static AssistantMapRepository assistantMapRepository = null;
        public static AssistantMapRepository AssistantMapRepository
        {
            get
            {
                if (assistantMapRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (assistantMapRepository == null)
                        {
                            assistantMapRepository = new AssistantMapRepository();
                        }
                    }
                }
                return assistantMapRepository;
            }
        }
        #endregion


        #region DAL_Bill
        /// <summary>
        /// The bill region holds eight independent slots. Code that touches only bills and payments
        /// never constructs the other six.
        /// </summary>
        private static BillRepository billRepository = null;
        public static BillRepository BillRepository
        {
            get
            {
                if (billRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billRepository == null)
                        {
                            billRepository = new BillRepository();
                        }
                    }
                }
                return billRepository;
            }
        }

        /// <summary>
        /// Bill dish slot, built independently of BillRepository.
        /// </summary>
        private static BillDishRepository billDishRepository = null;
        public static BillDishRepository BillDishRepository
        {
            get
            {
                if (billDishRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billDishRepository == null)
                        {
                            billDishRepository = new BillDishRepository();
                        }
                    }
                }
                return billDishRepository;
            }
        }

        /// <summary>
        /// Bill package dish slot. Its first construction waits if any other repository is being
        /// created at that moment.
        /// </summary>
        private static BillPackageDishRepository billPackageDishRepository = null;
        public static BillPackageDishRepository BillPackageDishRepository
        {
            get
            {
                if (billPackageDishRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billPackageDishRepository == null)
                        {
                            billPackageDishRepository = new BillPackageDishRepository();
                        }
                    }
                }
                return billPackageDishRepository;
            }
        }

        /// <summary>
        /// Bill payment slot, null until BillPaymentRepository is first read.
        /// </summary>
        private static BillPaymentRepository billPaymentRepository = null;
        public static BillPaymentRepository BillPaymentRepository
        {
            get
            {
                if (billPaymentRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billPaymentRepository == null)
                        {
                            billPaymentRepository = new BillPaymentRepository();
                        }
                    }
                }
                return billPaymentRepository;
            }
        }

        /// <summary>
        /// Bill free slot. After it is created, every caller receives the same shared object.
        /// </summary>
        private static BillFreeRepository billFreeRepository = null;
        public static BillFreeRepository BillFreeRepository
        {
            get
            {
                if (billFreeRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billFreeRepository == null)
                        {
                            billFreeRepository = new BillFreeRepository();
                        }
                    }
                }
                return billFreeRepository;
            }
        }

        /// <summary>
        /// Bill cooperation slot, separate from the CooperationRepository slot in the cooperation
        /// region.
        /// </summary>
        private static BillCooperationRepository billCooperationRepository = null;
        public static BillCooperationRepository BillCooperationRepository
        {
            get
            {
                if (billCooperationRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billCooperationRepository == null)
                        {
                            billCooperationRepository = new BillCooperationRepository();
                        }
                    }
                }
                return billCooperationRepository;
            }
        }

        /// <summary>
        /// Bill dish promotion slot, independent of PromotionRepository.
        /// </summary>
        private static BillDishPromotionRepository billDishPromotionRepository = null;
        public static BillDishPromotionRepository BillDishPromotionRepository
        {
            get
            {
                if (billDishPromotionRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billDishPromotionRepository == null)
                        {
                            billDishPromotionRepository = new BillDishPromotionRepository();
                        }
                    }
                }
                return billDishPromotionRepository;
            }
        }

        /// <summary>
        /// Bill dish material slot, the last slot in the bill region.
        /// </summary>
        private static BillDishMaterialRepository billDishMaterialRepository = null;
        public static BillDishMaterialRepository BillDishMaterialRepository
        {
            get
            {
                if (billDishMaterialRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billDishMaterialRepository == null)
                        {
                            billDishMaterialRepository = new BillDishMaterialRepository();
                        }
                    }
                }
                return billDishMaterialRepository;
            }
        }
        #endregion


        #region DAL_BillRe
        /// <summary>
        /// The BillRe region mirrors the bill region with seven slots of its own. None of them
        /// share an instance with the corresponding bill repository.
        /// </summary>
        private static BillReRepository billReRepository = null;
        public static BillReRepository BillReRepository
        {
            get
            {
                if (billReRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billReRepository == null)
                        {
                            billReRepository = new BillReRepository();
                        }
                    }
                }
                return billReRepository;
            }
        }

        /// <summary>
        /// BillRe dish material slot, built on first read.
        /// </summary>
        private static BillReDishMaterialRepository billReDishMaterialRepository = null;
        public static BillReDishMaterialRepository BillReDishMaterialRepository
        {
            get
            {
                if (billReDishMaterialRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billReDishMaterialRepository == null)
                        {
                            billReDishMaterialRepository = new BillReDishMaterialRepository();
                        }
                    }
                }
                return billReDishMaterialRepository;
            }
        }

        /// <summary>
        /// BillRe dish promotion slot. Reading BillDishPromotionRepository does not create this
        /// one.
        /// </summary>
        private static BillReDishPromotionRepository billReDishPromotionRepository = null;
        public static BillReDishPromotionRepository BillReDishPromotionRepository
        {
            get
            {
                if (billReDishPromotionRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billReDishPromotionRepository == null)
                        {
                            billReDishPromotionRepository = new BillReDishPromotionRepository();
                        }
                    }
                }
                return billReDishPromotionRepository;
            }
        }

        /// <summary>
        /// BillRe dish slot, independent of BillDishRepository.
        /// </summary>
        private static BillReDishRepository billReDishRepository = null;
        public static BillReDishRepository BillReDishRepository
        {
            get
            {
                if (billReDishRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billReDishRepository == null)
                        {
                            billReDishRepository = new BillReDishRepository();
                        }
                    }
                }
                return billReDishRepository;
            }
        }

        /// <summary>
        /// BillRe package dish slot, created once and then reused by all readers.
        /// </summary>
        private static BillRePackageDishRepository billRePackageDishRepository = null;
        public static BillRePackageDishRepository BillRePackageDishRepository
        {
            get
            {
                if (billRePackageDishRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billRePackageDishRepository == null)
                        {
                            billRePackageDishRepository = new BillRePackageDishRepository();
                        }
                    }
                }
                return billRePackageDishRepository;
            }
        }

        /// <summary>
        /// BillRe payment slot. Its first creation shares the lock with every other first creation
        /// in this class.
        /// </summary>
        private static BillRePaymentRepository billRePaymentRepository = null;
        public static BillRePaymentRepository BillRePaymentRepository
        {
            get
            {
                if (billRePaymentRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billRePaymentRepository == null)
                        {
                            billRePaymentRepository = new BillRePaymentRepository();
                        }
                    }
                }
                return billRePaymentRepository;
            }
        }

        /// <summary>
        /// BillRe free slot, null until BillReFreeRepository is read.
        /// </summary>
        private static BillReFreeRepository billReFreeRepository = null;
        public static BillReFreeRepository BillReFreeRepository
        {
            get
            {
                if (billReFreeRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billReFreeRepository == null)
                        {
                            billReFreeRepository = new BillReFreeRepository();
                        }
                    }
                }
                return billReFreeRepository;
            }
        }

        /// <summary>
        /// BillRe cooperation slot, the last slot in the BillRe region.
        /// </summary>
        private static BillReCooperationRepository billReCooperationRepository = null;
        public static BillReCooperationRepository BillReCooperationRepository
        {
            get
            {
                if (billReCooperationRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (billReCooperationRepository == null)
                        {
                            billReCooperationRepository = new BillReCooperationRepository();
                        }
                    }
                }
                return billReCooperationRepository;
            }
        }
        #endregion

                
        #region DAL_Report        
        /// <summary>
        /// Report repository slot. Like the others, it stays null and costs nothing until
        /// ReportRepository is first read.
        /// </summary>
        private static ReportRepository reportRepository = null;
        public static ReportRepository ReportRepository
        {
            get
            {
                if (reportRepository == null)
                {
                    lock (lockInitRepository)
                    {
                        if (reportRepository == null)
                        {
                            reportRepository = new ReportRepository();
                        }
                    }
                }
                // The field is read after both checks, so the returned value is the instance
                // stored by whichever thread first completed construction.
                return reportRepository;
            }
        }
        #endregion
        

    }
}
