namespace Quavenor.Common
{
    /// <summary>
    /// t_bill.State. Two sets of names for the same stored numbers, those of
    /// QuavenorEnums.EnumBillState: 1 opened, 2 prepared (备菜), 3 required (起菜), 5 aborted,
    /// 6 finished, 7 being settled.
    /// </summary>
    public enum BillState
    {
        开台 = 1,
        WellBooked = 1,
        营业中 = 2,
        Ordered = 2,
        Prepared = 2,
        待结账 = 3,
        BeSettle = 3,
        Discard = 5,
        Canceled = 5,
        End = 6,
        Finished = 6,
        Settle = 6,
        Paying = 7
    }

    /// <summary>
    /// t_bill_dish.State, with the numbers of QuavenorEnums.EunmBillDishState: -1 returned, 0 not
    /// yet sent, 1 ordered, 3 sent to prepare, 4 sent to cook, 5 served.
    /// </summary>
    public enum BillDishState
    {
        退菜 = -1,
        Cancel = -1,
        正在点单 = 1,
        New = 0,
        点单成功 = 3,
        加菜 = 4,
        HasSent = 5
    }

    /// <summary>
    /// t_printer_log.State, with the numbers of QuavenorEnums.EnumPrintTaskStatus.
    /// </summary>
    public enum PrinterLogState
    {
        PrintError = 0,
        Doing = 2,
        Done = 3,
        IsRejoin = 6,
        Stop = 8
    }

    /// <summary>
    /// t_printer_log.State as the Epson printer writes it, with the numbers of
    /// QuavenorEnums.EnumPrintTaskStatus (ConnectFailed = trying to print again).
    /// </summary>
    public enum EnumPrinterLogState
    {
        Printing = 2,
        Printed = 3,
        HardwareProblems = 5,
        ConnectFailed = 7
    }

    /// <summary>
    /// t_printer_queue.State, with the numbers of QuavenorEnums.EnumPrintTaskStatus.
    /// </summary>
    public enum PrinterQueueState
    {
        IsRejoin = 6
    }

    /// <summary>
    /// ViewTable.State: the state of the table's open bill (numbers of t_bill.State), 4 for a
    /// booked table and 0 for a free one.
    /// </summary>
    public enum TableState
    {
        Blank = 0,
        Idle = 0,
        Well = 4,
        Book = 4,
        StandBy = 7
    }

    /// <summary>
    /// The bill state the business reports select (finished bills).
    /// </summary>
    public enum OrderFormListType
    {
        Business = 6
    }

    /// <summary>
    /// BillDish.PayState.
    /// </summary>
    public enum BillDishPayState
    {
        AllPayed = 1
    }
}
