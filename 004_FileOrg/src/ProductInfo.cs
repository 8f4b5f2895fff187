public static class ProductInfo
{
    public const string Title = "Ultra File Manager";
}
