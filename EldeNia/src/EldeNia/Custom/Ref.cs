namespace EldeNia.Custom
{
    /// <summary>
    /// Wraps one value as an object with a property, so an ExcelBuilder template reads it as {@Value}.
    /// </summary>
    internal class Ref<T>
    {
        public Ref(T value)
        {
            Value = value;
        }

        public T Value { get; set; }
    }
}
