using Quatabex.Core;
using UnityEngine;

public class BottleManagerPersistentObject : PersistentObject
{
    private BottleManager _manager;

    protected override void InitReferences()
    {
        _manager = GetComponent<BottleManager>(); // this assumes it's on the same object
    }

    protected override PersistentObjectData CreateData()
    {
        return new BottleManagerPersistentObjectData();
    }

    protected override void PopulateData(PersistentObjectData data)
    {
        //parent populates guid and whatnot
        base.PopulateData(data);

        //add state
        ((BottleManagerPersistentObjectData)data).visitDay = _manager.visitDay;
    }

    protected override void LoadDataIntoObject(PersistentObjectData data)
    {
        //parent loads guid and whatnot
        base.LoadDataIntoObject(data);

        //load state
        BottleManagerPersistentObjectData BottleData = (BottleManagerPersistentObjectData)data;

        _manager.visitDay = BottleData.visitDay;
    }
}
