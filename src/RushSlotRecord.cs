/// <summary>
/// Maps one CSV row through LINQtoCSV as QuickSellRecord does, binding four header-named columns to
/// string properties, each of which may be empty.
/// </summary>
public class RushSlotRecord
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
    /// RushSlotId
    /// </summary>
    [LINQtoCSV.CsvColumn(CanBeNull = true, Name = "RushSlotId")]
    public string RushSlotId
    {
        get;
        set;
    }


    /// <summary>
    /// Time
    /// </summary>
    [LINQtoCSV.CsvColumn(CanBeNull = true, Name = "Time")]
    public string Time
    {
        // Stored as text, so no time format is enforced when the row is read.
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
