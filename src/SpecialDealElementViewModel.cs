/// <summary>
/// Builds the display data for one special-deal entry. The constructor switches on the content's
/// UnlockType, looks up the unlocked asset by UnlockId, and fills Name, ItemThumbnail and Info from
/// it. Each of those properties raises a change notification when set, so bound views pick up the
/// values. For tagged asset kinds, Info comes from GetTag as one string of feature and colour tag
/// names.
/// </summary>
public class SpecialDealElementViewModel : BaseViewModel
{
    private string _Info;
    private string _Name;
    private string _ItemThumbnail;
    private OurMallGame.Models.DB.SpecialDealContent _Content;
    public IDecorationElement displayObject;
    public IDressupObject dressupObject;

    public SpecialDealElementViewModel(int index, UserDataService userDataService, OurMallGame.Models.DB.SpecialDealContent content)
    {
        // Content is assigned first because every case below reads Content.UnlockId.
        Content = content;
        // An UnlockType matching no case leaves Name, Info and ItemThumbnail null. The constructor
        // does not throw in that case.
        switch (content.UnlockType)
        {
            case "furniture":
                var furniture = this.UserDataService.GetFurniture(Content.UnlockId);
                ItemThumbnail = this.UserDataService.GetFurnitureThumbnail(furniture.FurnitureId);
                Name = furniture.DisplayName;
                Info = GetTag(furniture);
                break;
            case "wallpaper":
                var wallpaper = this.UserDataService.GetWallpaper(Content.UnlockId);
                ItemThumbnail = this.UserDataService.GetWallpaperThumbnail(wallpaper.WallpaperId);
                Name = wallpaper.DisplayName;
                Info = GetTag(wallpaper);
                break;
            case "floor_tile":
                var tile = this.UserDataService.GetFloorTile(Content.UnlockId);
                ItemThumbnail = this.UserDataService.GetFloorTileThumbnail(tile.FloorTileId);
                Name = tile.DisplayName;
                Info = GetTag(tile);
                break;
            case "pose":
                var dressup = this.UserDataService.GetPose(Content.UnlockId);
                ItemThumbnail = dressup.GetThumbnail();
                Name = dressup.GetName();
                // Poses, occasions and expressions are not passed to GetTag, so their Info is
                // always the empty string rather than a tag list.
                Info = string.Empty;
                break;
            case "prop":
                var prop = this.UserDataService.GetProps(Content.UnlockId);
                ItemThumbnail = prop.Thumbnail;
                Name = prop.PropsName;
                Info = GetTag(prop);
                break;
            case "occasion":
                var occasion = this.UserDataService.GetOccasion(Content.UnlockId);
                ItemThumbnail = occasion.OccasionThumbnail;
                Name = occasion.GetName();
                Info = string.Empty;
                break;
            case "expression":
                var expression = this.UserDataService.GetExpression(Content.UnlockId);
                ItemThumbnail = expression.GetThumbnail();
                Name = expression.GetName();
                Info = string.Empty;
                break;
            case "item":
                var item = this.UserDataService.GetItem(Content.UnlockId);
                ItemThumbnail = this.UserDataService.GetItemThumbnail(item);
                // The item's name comes from DisplayName, keyed by UnlockTypeEnum.Item and the
                // unlock id, rather than from the fetched item object.
                Name = userDataService.DisplayName(OurMallGame.Models.DB.UnlockTypeEnum.Item, Content.UnlockId);
                Info = GetTag(item);
                break;
        }
    }

    public string Info
    {
        get { return _Info; }
        // The setter has no equality check, so every assignment raises PropertyChanged, including
        // the ones made in the constructor.
        set
        {
            _Info = value;
            this.RaisePropertyChanged<string>(() => Info);
        }
    }

    public string Name
    {
        get { return _Name; }
        set
        {
            _Name = value;
            this.RaisePropertyChanged<string>(() => Name);
        }
    }

    public string ItemThumbnail
    {
        get { return _ItemThumbnail; }
        set
        {
            _ItemThumbnail = value;
            this.RaisePropertyChanged<string>(() => ItemThumbnail);
        }
    }

    public OurMallGame.Models.DB.SpecialDealContent Content
    {
        get { return _Content; }
        set
        {
            _Content = value;
            this.RaisePropertyChanged<OurMallGame.Models.DB.SpecialDealContent>(() => Content);
        }
    }
    
    private string GetTag(IAssetTag obj)
    {
        // Feature tag names and colour tag names are joined by a single space, then trimmed. If
        // the feature part is "Cute" and the colour part is empty, "Cute " becomes "Cute". If both
        // parts are empty, the result is "".
        return (this.UserDataService.GetFeatureTagNames(obj.FeatureTagId1, obj.FeatureTagId2, obj.FeatureTagId3, obj.FeatureTagId4, obj.FeatureTagId5, obj.FeatureTagId6) + " " + this.UserDataService.GetColorTagNames(obj.ColorTagId1, obj.ColorTagId2, obj.ColorTagId3)).Trim();
    }
}
