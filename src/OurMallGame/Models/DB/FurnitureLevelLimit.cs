/*
 * Holds one row of the furniture_level_limit table, pairing a furniture id and a user level with a
 * count. It can be filled through the SQLite column mapping or by name through SetInt, the only
 * typed setter that stores anything. Unlike the boutique furniture row, it has plain
 * auto-properties and sends no change notifications.
 */
using System;
using SQLite;
using EvdaFen.Data;

namespace OurMallGame.Models.DB
{
  [Table("furniture_level_limit")]
  public class FurnitureLevelLimit : IDataAccessObject, IDataSetter
  {      
    public FurnitureLevelLimit(){
    }

     public virtual void SetInt(string columnName, int value)
    {
        
        // Cases match property names rather than column names; an unmatched name leaves the object
        // unchanged.
        switch (columnName)
        {
            
          case "FurnitureLevelLimitId":
            FurnitureLevelLimitId = value;
            break;
            
          case "FurnitureId":
            FurnitureId = value;
            break;
            
          case "UserLevel":
            UserLevel = value;
            break;
            
          case "Count":
            Count = value;
            break;
            
        }
    }
    /// <summary>
    /// All four columns are int, so every other typed setter ignores its value.
    /// </summary>
    public virtual void SetFloat(string columnName, float value) { /* NOP */ }
    public virtual void SetDouble(string columnName, double value) { /* NOP */ }
    public virtual void SetBool(string columnName, bool value) { /* NOP */ }
    public virtual void SetString(string columnName, string value) { /* NOP */ }
    public virtual void SetDateTime(string columnName, DateTime value) { /* NOP */ }
    public virtual void SetByte(string columnName, byte value) { /* NOP */ }
    public virtual void SetSByte(string columnName, sbyte value) { /* NOP */ }
    public virtual void SetInt16(string columnName, short value) { /* NOP */ }
    public virtual void SetUInt16(string columnName, ushort value) { /* NOP */ }
    public virtual void SetUInt32(string columnName, uint value) { /* NOP */ }
    public virtual void SetLong(string columnName, long value) { /* NOP */ }
    public virtual void SetDecimal(string columnName, decimal value) { /* NOP */ }
    public virtual void SetByteArray(string columnName, byte[] value) { /* NOP */ }

    /// <summary>
    /// The primary key is not marked AutoIncrement, so its value comes from the data rather than
    /// being generated on insert.
    /// </summary>
    [PrimaryKey]
    [Column("furniture_level_limit_id")]
    public int FurnitureLevelLimitId
    { get; set; }
        
    [Indexed]
    [Column("furniture_id")]
    public int FurnitureId
    { get; set; }
        
    /// <summary>
    /// Indexed alongside FurnitureId, so lookups can filter on furniture and level.
    /// </summary>
    [Indexed]
    [Column("user_level")]
    public int UserLevel
    { get; set; }
        
    [Column("count")]
    public int Count
    { get; set; }
    
  }
}
