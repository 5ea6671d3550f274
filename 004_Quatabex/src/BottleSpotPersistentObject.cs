/*
 * Saves and restores a bottle spot's state through the persistent object base. CreateData supplies
 * the data type, and the base methods handle the shared fields. This class adds whether the spot
 * holds a bottle and its sprite index, and on load writes both back to the BottleSpot on the same
 * object.
 */
using Quatabex.Core;
using UnityEngine;

public class BottleSpotPersistentObject : PersistentObject
{
    private BottleSpot _spot;

    protected override void InitReferences()
    {
        _spot = GetComponent<BottleSpot>(); // this assumes it's on the same object
    }

    protected override PersistentObjectData CreateData()
    {
        return new BottleSpotPersistentObjectData();
    }

    protected override void PopulateData(PersistentObjectData data)
    {
        //parent populates guid and whatnot
        base.PopulateData(data);

        //add state
        BottleSpotPersistentObjectData spotData = (BottleSpotPersistentObjectData)data;
        spotData.hasBottle = _spot.hasBottle;
        spotData.spriteIndex = _spot.spriteIndex;
    }

    protected override void LoadDataIntoObject(PersistentObjectData data)
    {
        //parent loads guid and whatnot
        base.LoadDataIntoObject(data);

        //load state
        BottleSpotPersistentObjectData spotData = (BottleSpotPersistentObjectData)data;
        _spot.hasBottle = spotData.hasBottle;
        _spot.spriteIndex = spotData.spriteIndex;
        // The sprite is applied only when a bottle is present, so an empty spot keeps no sprite.
        if (_spot.hasBottle)
            _spot.SetSprite(_spot.spriteIndex);
    }
}
