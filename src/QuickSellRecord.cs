/// <summary>
/// Maps one CSV row through LINQtoCSV, binding each column by its header name to a string property;
/// every column is marked CanBeNull, so an empty field is accepted.
/// </summary>
public class QuickSellRecord
{


    /// <summary>
    /// Import
    /// </summary>
    [LINQtoCSV.CsvColumn(CanBeNull = true, Name = "Import")]
    public string Import
    {
        get;
        set;
    }


    /// <summary>
    /// QuickSellId
    /// </summary>
    [LINQtoCSV.CsvColumn(CanBeNull = true, Name = "QuickSellId")]
    public string QuickSellId
    {
        get;
        set;
    }


    /// <summary>
    /// EstimateSoldOutTime
    /// </summary>
    [LINQtoCSV.CsvColumn(CanBeNull = true, Name = "EstimateSoldOutTime")]
    public string EstimateSoldOutTime
    {
        // Kept as raw text, so no time format is checked or parsed when the row is read.
        get;
        set;
    }


    /// <summary>
    /// RequiredGem
    /// </summary>
    [LINQtoCSV.CsvColumn(CanBeNull = true, Name = "RequiredGem")]
    public string RequiredGem
    {
        get;
        set;
    }

}
