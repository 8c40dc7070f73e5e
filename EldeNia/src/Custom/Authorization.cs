using System.Windows;
using Quavenor.Contracts.Entry;
using EldeNia.UIL.UI.Dialog;
using static Quavenor.Contracts.QuavenorEnums;

namespace EldeNia.UIL.Custom
{
    /// <summary>
    /// Who may do a guarded operation: the logged-in employee when he has the right, else an
    /// employee who logs in on DialogAuthoriz and has it; null when nobody does.
    /// </summary>
    public static class Authorization
    {
        public static Employee GetAuthorizationEmployee(EnumAuthorization authorization)
        {
            if (HasRight(PosClient.LoginedEmployee, authorization))
            {
                return PosClient.LoginedEmployee;
            }
            Employee employee = Authorize(GetDescription(authorization) + "授权");
            if (employee == null)
            {
                return null;
            }
            if (!HasRight(employee, authorization))
            {
                DialogMessage.DialogMessageHelper("提示", string.Format("{0}没有{1}权限！", employee.Name, GetDescription(authorization)));
                return null;
            }
            return employee;
        }

        /// <summary>
        /// Who may give a discount down to the rate (a percentage, 85 for 15% off): the given
        /// employee (the logged-in one when none is given) when his lowest rate allows it, else an
        /// employee who logs in and whose lowest rate allows it.
        /// </summary>
        public static Employee GetCanDiscountLimitEmployee(float discountRate, Employee employee = null)
        {
            employee = employee ?? PosClient.LoginedEmployee;
            if (CanDiscountTo(employee, discountRate))
            {
                return employee;
            }
            Employee authEmployee = Authorize(GetDescription(EnumAuthorization.CanDiscount) + "授权");
            if (authEmployee == null)
            {
                return null;
            }
            if (!CanDiscountTo(authEmployee, discountRate))
            {
                DialogMessage.DialogMessageHelper("提示", string.Format("{0}的最低折扣为{1}，不能打{2}折！", authEmployee.Name, authEmployee.TopDiscountRate, discountRate));
                return null;
            }
            return authEmployee;
        }

        private static bool CanDiscountTo(Employee employee, float discountRate)
        {
            return employee != null && employee.CanDiscount && discountRate >= employee.TopDiscountRate;
        }

        private static Employee Authorize(string title)
        {
            var dialog = new DialogAuthoriz(title);
            dialog.Owner = Application.Current.MainWindow;
            return dialog.ShowDialog() == true ? dialog.Employee : null;
        }

        private static bool HasRight(Employee employee, EnumAuthorization authorization)
        {
            if (employee == null)
            {
                return false;
            }
            switch (authorization)
            {
                case EnumAuthorization.CanDiscount:
                    return employee.CanDiscount;
                case EnumAuthorization.CanRetreatDish:
                    return employee.CanRetreatDish;
                case EnumAuthorization.CanCustomBill:
                    return employee.CanCustomBill;
                case EnumAuthorization.CanCancelBill:
                    return employee.CanCancelBill;
                case EnumAuthorization.CanCRAuth:
                    return employee.CanCRAuth;
                case EnumAuthorization.CanChangeFood:
                    return employee.CanChangeFood;
                case EnumAuthorization.CanMemberDo:
                    return employee.CanMemberDo;
                case EnumAuthorization.CanPresent:
                    return employee.CanPresent;
                case EnumAuthorization.CanSystemSettings:
                    return employee.CanSystemSettings;
                case EnumAuthorization.CanQueryRevenues:
                    return employee.CanQueryRevenues;
                case EnumAuthorization.CanTranfer:
                    return employee.CanTranfer;
                default:
                    return false;
            }
        }
    }
}
