/*
 * Holds one row of the boutique_default_furniture table: a piece of furniture with its colour, a
 * floor position on X and Z and a Y rotation, placed in a given boutique. The SQLite attributes
 * map each property to a column, and a loader can also fill an instance by name through SetInt and
 * SetFloat. Property setters notify listeners through PropertyChanged, but the named setters write
 * the backing fields directly, so filling a row that way raises no events.
 */
using System;
using SQLite;
using EvdaFen.Data;

namespace OurMallGame.Models.DB
{
  [Table("boutique_default_furniture")]
  public class BoutiqueDefaultFurniture : IDataAccessObject, IDataSetter, System.ComponentModel.INotifyPropertyChanged
  {      
    /// <summary>
    /// Backing fields, written both by the property setters and directly by SetInt and SetFloat.
    /// </summary>
    private int _BoutiqueDefaultFurnitureId;
    private int _FurnitureId;
    private int _FurnitureColorId;
    private float _PositionX;
    private float _PositionZ;
    private int _RotationY;
    private int _BoutiqueId;

    public BoutiqueDefaultFurniture(){
    }

     public virtual void SetInt(string columnName, int value)
    {
        
        // Cases match the C# property names, not the snake_case column names, so "furniture_id"
        // would fall through; unmatched names are ignored without error.
        switch (columnName)
        {
            
          case "BoutiqueDefaultFurnitureId":
            _BoutiqueDefaultFurnitureId = value;
            break;
            
          case "FurnitureId":
            _FurnitureId = value;
            break;
            
          case "FurnitureColorId":
            _FurnitureColorId = value;
            break;
            
          case "RotationY":
            _RotationY = value;
            break;
            
          case "BoutiqueId":
            _BoutiqueId = value;
            break;
            
        }
    }
    public virtual void SetFloat(string columnName, float value)
    {
        
        // Only the two position fields are float; any other name passed here is dropped.
        switch (columnName)
        {
            
          case "PositionX":
            _PositionX = value;
            break;
            
          case "PositionZ":
            _PositionZ = value;
            break;
                        
        }
    }
    /// <summary>
    /// No field has these types, so each of these setters discards its input.
    /// </summary>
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

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// The key setter updates the field but raises no PropertyChanged, unlike the other properties.
    /// </summary>
    [Column("boutique_default_furniture_id"), PrimaryKey, AutoIncrement]
    public int BoutiqueDefaultFurnitureId
    {
      get { return _BoutiqueDefaultFurnitureId; }
      set
      {
        if (_BoutiqueDefaultFurnitureId == value) return;
        _BoutiqueDefaultFurnitureId = value;
      }
    }
        
    [Column("furniture_id"), Indexed]
    public int FurnitureId
    {
      get { return _FurnitureId; }
      set
      {
        // The equality guard means assigning the current value again raises no event.
        if (_FurnitureId == value) return;
        _FurnitureId = value;
        this.RaisePropertyChanged("FurnitureId", PropertyChanged);
      }
    }
        
    [Column("furniture_color_id"), Indexed]
    public int FurnitureColorId
    {
      get { return _FurnitureColorId; }
      set
      {
        if (_FurnitureColorId == value) return;
        _FurnitureColorId = value;
        this.RaisePropertyChanged("FurnitureColorId", PropertyChanged);
      }
    }
        
    [Column("position_x")]
    public float PositionX
    {
      get { return _PositionX; }
      set
      {
        // The float comparison is exact, so a change of 0.0001 notifies; a NaN never equals
        // itself, so assigning NaN twice notifies both times.
        if (_PositionX == value) return;
        _PositionX = value;
        this.RaisePropertyChanged("PositionX", PropertyChanged);
      }
    }
        
    [Column("position_z")]
    public float PositionZ
    {
      get { return _PositionZ; }
      set
      {
        if (_PositionZ == value) return;
        _PositionZ = value;
        this.RaisePropertyChanged("PositionZ", PropertyChanged);
      }
    }
        
    /// <summary>
    /// Rotation is stored as a whole number while positions are float, so fractional rotations
    /// cannot be kept.
    /// </summary>
    [Column("rotation_y")]
    public int RotationY
    {
      get { return _RotationY; }
      set
      {
        if (_RotationY == value) return;
        _RotationY = value;
        this.RaisePropertyChanged("RotationY", PropertyChanged);
      }
    }
        
    /// <summary>
    /// Indexed so that the rows for one boutique can be selected by this column.
    /// </summary>
    [Column("boutique_id"), Indexed]
    public int BoutiqueId
    {
      get { return _BoutiqueId; }
      set
      {
        if (_BoutiqueId == value) return;
        _BoutiqueId = value;
        this.RaisePropertyChanged("BoutiqueId", PropertyChanged);
      }
    }
    
  }
}
