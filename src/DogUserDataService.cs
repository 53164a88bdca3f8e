/*
 * User data service whose random asset tags come from the test tag list generator.
 */
using System.Collections.Generic;
using OurMallGame.Models.DB;

public class DogUserDataService : UserDataService {
    public DogUserDataService() {}

    public override IEnumerable<StyleTag> GetRandomAssetTags() {
        return AssetTagListGenerator.GenerateTestAssetTagList();
    }
}
