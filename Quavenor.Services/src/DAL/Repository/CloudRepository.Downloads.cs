/*
 * Downloads branch data from a cloud SOAP service and maps the service's generated types into the
 * contract entities used locally: package contents, the cookbook menu, promotions, employees,
 * customers, cooperations, discount rules, business hours, payment types, bills and skin packages.
 * Most public Download methods call one SoapClient operation with the token from
 * GetWebServiceToken and hand the returned array to a private ConvertTo helper. For single lists
 * that helper returns an empty list on a null or empty array, while the two-list methods leave
 * their outputs null. Exceptions from the service reach the caller. DownloadCookbook also reads
 * locally stored posters through DALContext and splices them into the page list.
 */
namespace Quavenor.Services.DAL.Repository
{
    using Quavenor.Contracts.Entry;
    using Quavenor.Contracts.ViewEntry;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class CloudRepository
    {
        /// <summary>
        /// Maps simple dish records into Dish entities, one per input element in the same order,
        /// with IsPackage set to false. A missing ScoreRate or DiscountRate becomes 0, and Price
        /// and ShowedMemberPrice go through Convert.ToSingle, which can lose precision when the
        /// source type is wider than float.
        /// </summary>
        private List<Dish> ConvertToDish(Quavenor.Services.WSCloud.Simple[] simples)
        {
            // A null or empty array gives a new empty list rather than null, so callers can
            // enumerate the result without a null check.
            if (simples == null || simples.Length == 0) return new List<Dish>();

            // ToList runs the projection at once, so the returned list is filled here rather than
            // being a deferred query over the service array.
            return simples.Select(s => new Dish
            {
                Id = s.Id,
                Name = s.Name,
                Price = Convert.ToSingle(s.Price),
                Unit = s.Unit,
                Code = s.Code,
                Pinyin = s.Pinyin,
                ImageName = s.ImageName,
                Memo = s.Memo,
                IsNew = s.IsNew,
                Sync = s.SYNC,
                IsRecommended = s.IsRecommended,
                IsCustomPrice = s.IsCustomPrice,
                CategoryId = s.CategoryId,
                IsPackage = false,
                Taste = s.Taste,
                Approach = s.Approach,
                Weight = s.Weight,
                IsMinimumConsumption = s.IsMinimumConsumption,
                No = s.No,
                IsMaterial = s.IsMaterial,
                IsScore = s.IsScore,
                ScoreRate = s.ScoreRate ?? 0,
                Name1 = s.Name1,
                Name2 = s.Name2,
                Name3 = s.Name3,
                IsDiscount = s.IsDiscount,
                ShowedMemberPrice = Convert.ToSingle(s.ShowedMemberPrice),
                DiscountRate = s.DiscountRate ?? 0,
                SearchPath = s.SearchPath
            }).ToList();
        }

        /// <summary>
        /// Maps package records into the same Dish type with IsPackage set to true, the flag that
        /// separates packages from ordinary dishes once both are in one list. Unlike ConvertToDish,
        /// the memo is read from Remark, and IsMaterial and DiscountRate are not assigned, so they
        /// keep whatever value a new Dish has.
        /// </summary>
        private List<Dish> ConvertToPackage(Quavenor.Services.WSCloud.Complex[] complexs)
        {
            if (complexs == null || complexs.Length == 0) return new List<Dish>();

            return complexs.Select(s => new Dish
            {
                Id = s.Id,
                Name = s.Name,
                Price = Convert.ToSingle(s.Price),
                Unit = s.Unit,
                Code = s.Code,
                Pinyin = s.Pinyin,
                ImageName = s.ImageName,
                Memo = s.Remark,
                IsNew = s.IsNew,
                Sync = s.SYNC,
                IsRecommended = s.IsRecommended,
                IsCustomPrice = s.IsCustomPrice,
                CategoryId = s.CategoryId,
                IsPackage = true,
                Taste = s.Taste,
                Approach = s.Approach,
                Weight = s.Weight,
                IsMinimumConsumption = s.IsMinimumConsumption,
                No = s.No,
                IsScore = s.IsScore,
                ScoreRate = s.ScoreRate ?? 0,
                Name1 = s.Name1,
                Name2 = s.Name2,
                Name3 = s.Name3,
                IsDiscount = s.IsDiscount,
                ShowedMemberPrice = Convert.ToSingle(s.ShowedMemberPrice),
                SearchPath = s.SearchPath
            }).ToList();
        }

        private byte[] DownloadDishImage()
        {
            return null;
        }

        /// <summary>
        /// Fetches the rows that link packages to dishes for the branch, with PackageId, DishId,
        /// DishAmount and ComponentId copied unchanged by ConvertToPackageDish.
        /// </summary>
        public List<PackageDish> DownloadPackageDishList()
        {
            try
            {
                int num = 0;
                var syncs = SoapClient.GetBranchPackageDish(GetWebServiceToken(), out num);

                return ConvertToPackageDish(syncs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Yields one PackageDish per input row in input order; a null or empty array gives an
        /// empty list.
        /// </summary>
        private List<PackageDish> ConvertToPackageDish(Quavenor.Services.WSCloud.SyncPackageDish[] packageDishes)
        {
            if (packageDishes == null || packageDishes.Length == 0) return new List<PackageDish>();

            return packageDishes.Select(p => new PackageDish
            {
                PackageId = p.PackageId,
                DishId = p.DishId,
                DishAmount = p.DishAmount,
                ComponentId = p.ComponentId,
                Id = p.Id
            }).ToList();
        }

        /// <summary>
        /// Fetches the package component rows for the branch and maps them through
        /// ConvertToPackageComponent.
        /// </summary>
        public List<PackageComponent> DownloadPackageComponentList()
        {
            try
            {
                int num = 0;
                var syncs = SoapClient.GetBranchPackageComponent(GetWebServiceToken(), out num);

                return ConvertToPackageComponent(syncs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies each component's fields, including IsCustom, MaxNumber and CreateTime, without
        /// conversion; a null or empty array gives an empty list.
        /// </summary>
        private List<PackageComponent> ConvertToPackageComponent(Quavenor.Services.WSCloud.SyncPackageComponent[] packageComponents)
        {
            if (packageComponents == null || packageComponents.Length == 0) return new List<PackageComponent>();

            return packageComponents.Select(c => new PackageComponent
            {
                Id = c.Id,
                PackageId = c.PackageId,
                Name = c.Name,
                Code = c.Code,
                Pinyin = c.Pinyin,
                IsCustom = c.IsCustom,
                MaxNumber = c.MaxNumber,
                CreateTime = c.CreateTime
            }).ToList();
        }

        /// <summary>
        /// Builds a MenuList from the cloud cookbook and then adds one page per locally stored
        /// poster. Returns null when the service returns no cookbook; otherwise the result always
        /// has a Pages list, which is empty only when the cookbook has no pages and there are no
        /// posters.
        /// </summary>
        public MenuList DownloadCookbook()
        {
            try
            {
                int num = 0;
                Quavenor.Services.WSCloud.Cookbook cookBook = SoapClient.GetCookbook(GetWebServiceToken(), out num);
                if (cookBook != null)
                {
                    var menu = new MenuList();
                    menu.Name = cookBook.Name;
                    menu.Version = cookBook.Version;
                    menu.Pages = new List<MenuList.BookPage>();
                    MenuList.BookPage bookPage = null;
                    MenuList.BookPage.BookPageItem bookPageItem = null;

                    // Pages are ordered by SortId before copying, while the items within a page
                    // keep the order the service sent them in, each with its own SortId copied as
                    // is.
                    List<Quavenor.Services.WSCloud.BookPage> pages = cookBook.Pages.OrderBy(e => e.SortId).ToList();
                    foreach (var p in pages)
                    {
                        bookPage = new MenuList.BookPage();
                        bookPage.Name = p.Name;
                        bookPage.SortId = p.SortId;
                        bookPage.Style = p.Style;
                        bookPage.Items = new List<MenuList.BookPage.BookPageItem>();
                        foreach (var item in p.Items)
                        {
                            bookPageItem = new MenuList.BookPage.BookPageItem();
                            bookPageItem.DishId = item.DishId;
                            bookPageItem.SortId = item.SortId;

                            bookPage.Items.Add(bookPageItem);
                        }
                        menu.Pages.Add(bookPage);
                    }

                    //海报页配置
                    int pageCount = menu.Pages.Count;
                    // pageCount was taken before any poster is added, so it counts only the
                    // cookbook pages. Posters are handled from highest PageIndex to lowest, so a
                    // later poster with a smaller index is inserted ahead of earlier ones and
                    // pushes them back by one: with pages A, B, C and posters at PageIndex 3 and
                    // 1, the first gives A, B, P3, C and the second gives P1, A, B, P3, C.
                    var posters = DALContext.PosterRepository.GetAll().OrderByDescending(e => e.PageIndex).ToList();
                    if (posters != null && posters.Any())
                    {
                        foreach (var poster in posters)
                        {
                            bookPage = new MenuList.BookPage();
                            bookPage.Name = poster.Name;
                            // Each poster page gets Style 1000 and a single item whose DishId is
                            // the poster Id negated, so poster 7 yields an item with DishId -7 and
                            // SortId 0.
                            bookPage.Style = 1000;
                            bookPage.Items = new List<MenuList.BookPage.BookPageItem>();
                            bookPageItem = new MenuList.BookPage.BookPageItem();
                            bookPageItem.DishId = poster.Id * -1;
                            bookPageItem.SortId = 0;
                            bookPage.Items.Add(bookPageItem);

                            var pIndex = poster.PageIndex;
                            // A positive PageIndex is read as one-based, so PageIndex 2 becomes
                            // list index 1, the second page. A PageIndex of 0 stays 0 and puts the
                            // poster at the front, and a negative one stays negative.
                            if (poster.PageIndex > 0) pIndex--;

                            // Out-of-range positions are appended rather than rejected: with 3
                            // cookbook pages, PageIndex 5 gives pIndex 4, which exceeds pageCount,
                            // so the poster goes to the end, as does any negative pIndex. Because
                            // the list only grows, any index up to pageCount is still a valid
                            // Insert position.
                            if (pIndex < 0 || pIndex > pageCount)
                            {
                                menu.Pages.Add(bookPage);
                            }
                            else
                            {
                                menu.Pages.Insert(pIndex, bookPage);
                            }
                        }

                        // Once posters are placed, every page, cookbook pages included, is
                        // renumbered 0, 1, 2 and so on in list order, so SortId matches the final
                        // position. Without posters this step is skipped and cookbook pages keep
                        // the SortId sent by the service.
                        int sortId = 0;
                        foreach (var p in menu.Pages)
                        {
                            p.SortId = sortId++;
                        }
                    }

                    return menu;
                }
                return null;
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Fetches promotions; Strategies is assigned straight from the service record, so its
        /// format is whatever the service delivers.
        /// </summary>
        public List<Promotion> DownloadPromotionList()
        {
            int num = 0;
            try
            {
                var syncs = SoapClient.GetPromotions(GetWebServiceToken(), out num);

                return this.ConvertToPromotion(syncs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private List<Promotion> ConvertToPromotion(Quavenor.Services.WSCloud.SyncPromotion[] promotions)
        {
            if (promotions == null || promotions.Length == 0) return new List<Promotion>();

            return promotions.Select(p => new Promotion
            {
                Id = p.Id,
                Title = p.Title,
                StartTime = p.StartTime,
                EndTime = p.EndTime,
                Remarks = p.Remarks,
                Strategies = p.Strategies,
                CanPrivilegeNumber = p.CanPrivilegeNumber,
                CanStrategyNumber = p.CanStrategyNumber
            }).ToList();
        }

        /// <summary>
        /// Fetches branch employees and maps them through ConvertToEmployee.
        /// </summary>
        public List<Employee> DownloadEmployeeList()
        {
            int num = 0;
            try
            {
                var syncs = SoapClient.GetBranchEmployeeList(GetWebServiceToken(), out num);

                return ConvertToEmployee(syncs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Several service fields are renamed on the way: Number becomes JobNumber, IsCanOrder
        /// becomes IsOrder, Moling becomes MolingAmount and CanJiaoJieBan becomes CanTranfer. A
        /// missing Gender becomes false and a missing Birth becomes DateTime.MinValue, so neither
        /// field is left null, and Moling and TopDiscountRate are converted to float.
        /// </summary>
        private List<Employee> ConvertToEmployee(Quavenor.Services.WSCloud.SyncEmployee[] employees)
        {
            if (employees == null || employees.Length == 0) return new List<Employee>();

            return employees.Select(emp => new Employee
            {
                Id = emp.Id,
                Name = emp.Name,
                JobNumber = emp.Number,
                LoginPwd = emp.LoginPwd,
                Job = emp.Job,
                CardId = emp.CardId,
                Phone = emp.Phone,
                Gender = emp.Gender ?? false,
                Birth = emp.Birth ?? DateTime.MinValue,
                IsOrder = emp.IsCanOrder,
                OrderCode = emp.OrderCode,
                IsCashRegister = emp.IsCashRegister,
                MolingAmount = Convert.ToSingle(emp.Moling),
                IsSender = emp.IsSender,
                SendCode = emp.SendCode,
                CanCancelBill = emp.CanCancelBill,
                CanCustomBill = emp.CanCustomBill,
                CanRetreatDish = emp.CanRetreatDish,
                CanTranfer = emp.CanJiaoJieBan,
                CanChangeFood = emp.CanChangeFood,
                CanQueryRevenues = emp.CanQueryRevenues,
                CanSystemSettings = emp.CanSystemSettings,
                CanMemberDo = emp.CanMemberDo,
                CanCRAuth = emp.CanCRAuth,
                LoginName = emp.LoginName,
                CanPresent = emp.CanPresent,
                CanDiscount = emp.CanDiscount,
                TopDiscountRate = Convert.ToSingle(emp.TopDiscountRate)
            }).ToList();
        }

        /// <summary>
        /// Returns the raw bytes of the named skin package exactly as the service returns them; the
        /// status written to num is not examined here.
        /// </summary>
        public byte[] DownloadPadSkin(string skinApkName)
        {
            try
            {
                int num = -10;
                return SoapClient.DownloadPadSkin(GetWebServiceToken(), skinApkName, out num);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the bytes into a skin folder under GetCurrentDirectory and creates the folder on
        /// first use. FileMode.Create replaces an existing file of the same name. The method
        /// returns true whenever it finishes: a failed write surfaces as an exception rather than
        /// false, and a null array throws when its Length is read.
        /// </summary>
        public bool SavePadSkin(byte[] b, string fileName)
        {
            var currentPath = GetCurrentDirectory();
            // The path is built by string concatenation with backslash separators, so for a
            // current directory dir and the name a.apk the file lands at dir\skin\a.apk.
            var localPath = currentPath + "\\skin\\";
            if (!System.IO.Directory.Exists(localPath))
            {
                System.IO.Directory.CreateDirectory(localPath);
            }

            using (var fileStream = new System.IO.FileStream(localPath + fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                fileStream.Write(b, 0, b.Length);
            }

            return true;
        }

        /// <summary>
        /// Fetches cooperations, each with its customers nested inside, and returns them as two
        /// flat lists through out parameters. Both outputs are set to null up front, so when the
        /// service returns nothing they stay null instead of empty, unlike the single-list
        /// downloads.
        /// </summary>
        public void DownloadCooperationList(out List<Cooperation> cooperations, out List<CooperationCustomer> customers)
        {
            try
            {
                cooperations = null;
                customers = null;

                int num = 0;
                var syncs = SoapClient.GetSyncCooperationByBranch(GetWebServiceToken(), out num);
                if (syncs != null && syncs.Length > 0)
                {
                    ConvertToCooperation(syncs, out cooperations, out customers);
                }
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Flattens the nested data: each cooperation yields one Cooperation, and its customer
        /// links are appended to a single list shared by all cooperations. A link's CooperationId
        /// is copied from the service record, not taken from the parent. With two cooperations
        /// holding 0 and 3 links, the result is 2 cooperations and 3 customers.
        /// </summary>
        private void ConvertToCooperation(Quavenor.Services.WSCloud.SyncCooperation[] syncCooperations, out List<Cooperation> cooperations, out List<CooperationCustomer> customers)
        {
            if (syncCooperations == null || syncCooperations.Length == 0)
            {
                cooperations = null;
                customers = null;
                return;
            }

            cooperations = new List<Cooperation>();
            customers = new List<CooperationCustomer>();
            foreach (var c in syncCooperations)
            {
                cooperations.Add(new Cooperation
                {
                    Id = c.Id,
                    Contact = c.Contact,
                    ContactPhone = c.ContactPhone,
                    Discount = c.Discount,
                    Name = c.Name,
                    ShortName = c.ShortName,
                    FullName = c.FullName,
                    Memo = c.Memo
                });

                if (c.SyncCooperationCustomers != null && c.SyncCooperationCustomers.Length > 0)
                {
                    foreach (var cc in c.SyncCooperationCustomers)
                    {
                        customers.Add(new CooperationCustomer
                        {
                            Id = cc.Id,
                            CooperationId = cc.CooperationId,
                            CustomerId = cc.CustomerId,
                            Memo = cc.Memo
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the branch customers and maps them through ConvertToCustomer.
        /// </summary>
        public List<Customer> DownloadCustomerList()
        {
            int num = 0;
            try
            {
                var syncs = SoapClient.GetSyncCustomerByBranch(GetWebServiceToken(), out num);
                return ConvertToCustomer(syncs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A missing Birthday or FullBirthday becomes DateTime.MinValue and a missing Gender
        /// becomes false, so code that looks for an unknown birthday has to compare with MinValue
        /// rather than null.
        /// </summary>
        private List<Customer> ConvertToCustomer(Quavenor.Services.WSCloud.SyncCustomer[] customers)
        {
            if (customers == null || customers.Length == 0) return new List<Customer>();

            return customers.Select(syncCustomer => new Customer
            {
                Id = syncCustomer.Id,
                Address = syncCustomer.Address,
                Birthday = syncCustomer.Birthday ?? DateTime.MinValue,
                FullBirthday = syncCustomer.FullBirthday ?? DateTime.MinValue,
                Gender = syncCustomer.Gender ?? false,
                IsCooperation = syncCustomer.IsCooperation,
                IsFree = syncCustomer.IsFree,
                IsMember = syncCustomer.IsMember,
                Job = syncCustomer.Job,
                Name = syncCustomer.Name,
                Phone = syncCustomer.Phone,
                QQ = syncCustomer.QQ
            }).ToList();
        }

        /// <summary>
        /// Fetches free-customer entries, each holding a CustomerId reference and a memo.
        /// </summary>
        public List<FreeCustomer> DownloadFreeCustomerList()
        {
            int num = 0;
            try
            {
                var syncs = SoapClient.GetSyncFreeCustomerByBranch(GetWebServiceToken(), out num);

                return this.ConvertToFreeCustomer(syncs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private List<FreeCustomer> ConvertToFreeCustomer(Quavenor.Services.WSCloud.SyncFreeCustomer[] customers)
        {
            if (customers == null || customers.Length == 0) return new List<FreeCustomer>();

            return customers.Select(syncCustomer => new FreeCustomer
            {
                Id = syncCustomer.Id,
                CustomerId = syncCustomer.CustomerId,
                Memo = syncCustomer.Memo
            }).ToList();
        }

        /// <summary>
        /// Works like DownloadCooperationList: both outputs start as null and stay null when the
        /// service returns no rules, and otherwise ConvertToDiscountRule fills them.
        /// </summary>
        public void DownloadDiscountRuleList(out List<DiscountRule> discountRules, out List<DiscountItem> discountItems)
        {
            try
            {
                discountRules = null;
                discountItems = null;

                int num = 0;
                var syncs = SoapClient.GetCardDiscountRules(GetWebServiceToken(), out num);
                if (syncs != null && syncs.Length > 0)
                {
                    ConvertToDiscountRule(syncs, out discountRules, out discountItems);
                }
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Each rule becomes one DiscountRule, and its Items are flattened into one shared
        /// DiscountItem list, with DiscountRuleId taken from each item as the service sent it.
        /// CardCategoryId is cast to long and the rule's DiscountRate is converted to float, while
        /// an item's DiscountPrice and DiscountRate are copied without conversion.
        /// </summary>
        private void ConvertToDiscountRule(Quavenor.Services.WSCloud.DiscountRule[] syncDiscountRule, out List<DiscountRule> discountRules, out List<DiscountItem> discountItems)
        {
            if (syncDiscountRule == null || syncDiscountRule.Length == 0)
            {
                discountRules = null;
                discountItems = null;
                return;
            }

            discountRules = new List<DiscountRule>();
            discountItems = new List<DiscountItem>();
            foreach (var item in syncDiscountRule)
            {
                discountRules.Add(new DiscountRule
                {
                    Id = item.Id,
                    ApplyToAll = item.ApplyToAll,
                    CardCategoryId = (long)item.CardCategoryId,
                    DiscountRate = Convert.ToSingle(item.DiscountRate),
                    DiscountType = item.DiscountType,
                    EndTime = item.EndTime,
                    Name = item.Name,
                    StartTime = item.StartTime
                });

                if (item.Items != null && item.Items.Length > 0)
                {
                    foreach (var it in item.Items)
                    {
                        discountItems.Add(new DiscountItem
                        {
                            Id = it.Id,
                            DiscountPrice = it.DiscountPrice,
                            DiscountRate = it.DiscountRate,
                            DiscountRuleId = it.DiscountRuleId,
                            ItemId = it.ItemId,
                            Type = it.Type
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Fetches business hours; unlike the other lists, these are mapped by
        /// ConvertClass.ToObject instead of field by field.
        /// </summary>
        public List<BusinessHours> DownloadBusinessHoursList()
        {
            int num = 0;
            try
            {
                var syncs = SoapClient.GetBusinessHours(GetWebServiceToken(), out num);

                return ConvertToBusinessHours(syncs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private List<BusinessHours> ConvertToBusinessHours(Quavenor.Services.WSCloud.SyncBusinessHours[] businessHourses)
        {
            if (businessHourses == null || businessHourses.Length == 0) return new List<BusinessHours>();

            // ConvertClass.ToObject is passed as a method group and called once per element in
            // order, so the result has exactly as many entries as the input.
            return businessHourses.Select(ConvertClass.ToObject<BusinessHours>).ToList();
        }

        public List<PaymentType> DownloadPaymentTypeList()
        {
            int num = 0;
            try
            {
                var syncs = SoapClient.GetBaseBranchPaymentType(GetWebServiceToken(), out num);

                return ConvertToPaymentType(syncs);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private List<PaymentType> ConvertToPaymentType(Quavenor.Services.WSCloud.SyncPaymentType[] paymentTypes)
        {
            if (paymentTypes == null || paymentTypes.Length == 0) return new List<PaymentType>();

            // Payment types use the same generic mapping as business hours, with the same
            // empty-list result for a null or empty array.
            return paymentTypes.Select(ConvertClass.ToObject<PaymentType>).ToList();
        }

        /// <summary>
        /// Downloads one page of bills between from and to and returns the service's overall count
        /// through total. All four output lists are created empty before the call, so when the
        /// service result is not accepted the caller gets empty lists, not null.
        /// </summary>
        public void DownloadBillWithTotal(int pageInex, int pageSize, DateTime from, DateTime to, out int total, out List<Bill> billListFirst,
           out List<BillDish> billDishes, out List<BillPayment> billpayments, out List<BillPackageDish> billPackageDishes)
        {
            billListFirst = new List<Bill>();
            billDishes = new List<BillDish>();
            billpayments = new List<BillPayment>();
            billPackageDishes = new List<BillPackageDish>();

            int num = 0;
            var _bills = SoapClient.DownloadBillWithTotal(GetWebServiceToken(), pageInex, pageSize, from, to, out num, out total);

            // Results are read only when the service sets num to 4 and reports a total above zero;
            // any other num, or a total of 0, leaves all four lists empty.
            if (num == 4 && total > 0)
            {
                // Each bill's children are appended to shared lists, so a page with two bills
                // holding 3 and 2 dishes yields 2 bills and 5 BillDish entries. A child's link
                // back to its bill exists only if ConvertToBillDish and the other converters carry
                // one over.
                foreach (var item in _bills)
                {
                    var bill = ConvertToBill(item);
                    foreach (var billDish in item.BillFoods)
                    {
                        Quavenor.Contracts.Entry.BillDish dish = ConvertToBillDish(billDish);
                        billDishes.Add(dish);
                    }

                    foreach (var billParm in item.BillPayments)
                    {
                        BillPayment payment = ConvertToBillPayment(billParm);
                        billpayments.Add(payment);
                    }

                    foreach (var pa in item.BillPackageFoods)
                    {
                        BillPackageDish pac = ConvertToBillPackageDish(pa);
                        billPackageDishes.Add(pac);
                    }
                    // The bill is added after its children, so the bills keep the order of the
                    // page.
                    billListFirst.Add(bill);
                }
            }
        }

        /// <summary>
        /// Flattens bills in the same way as DownloadBillWithTotal, but through the DownloadBill
        /// call, which reports only num. Its results are read whenever num is 4, even when the page
        /// holds no bills.
        /// </summary>
        public void DownloadBillListByPage(int pageInex, int pageSize, DateTime from, DateTime to, int total, out List<Bill> billListFirst,
            out List<BillDish> billDishes, out List<BillPayment> billpayments, out List<BillPackageDish> billPackageDishes)
        {
            billListFirst = new List<Bill>();
            billDishes = new List<BillDish>();
            billpayments = new List<BillPayment>();
            billPackageDishes = new List<BillPackageDish>();

            int num = 0;
            var _bills = SoapClient.DownloadBill(GetWebServiceToken(), pageInex, pageSize, from, to, out num);

            if (num == 4)
            {
                foreach (var item in _bills)
                {
                    var bill = ConvertToBill(item);
                    foreach (var billDish in item.BillFoods)
                    {
                        Quavenor.Contracts.Entry.BillDish dish = ConvertToBillDish(billDish);
                        billDishes.Add(dish);
                    }

                    foreach (var billParm in item.BillPayments)
                    {
                        BillPayment payment = ConvertToBillPayment(billParm);
                        billpayments.Add(payment);
                    }

                    foreach (var pa in item.BillPackageFoods)
                    {
                        BillPackageDish pac = ConvertToBillPackageDish(pa);
                        billPackageDishes.Add(pac);
                    }
                    billListFirst.Add(bill);
                }
            }
        }
    }
}
