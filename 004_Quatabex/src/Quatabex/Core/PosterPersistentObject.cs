namespace Quatabex.Core
{
    /// <summary>
    /// Keeps a hung poster: its unique id and the day it decays. A poster hung anew gets both (it lasts the poster
    /// manager's poster lifetime); once its state is known, a poster that has not decayed puts its effect into the
    /// poster manager (which ignores an effect it already holds).
    /// </summary>
    public class PosterPersistentObject : PersistentObject
    {
        private PosterWallable _poster;

        protected override void InitReferences()
        {
            _poster = GetComponent<PosterWallable>();
        }

        protected override void Awake()
        {
            base.Awake();
            if (_poster && string.IsNullOrEmpty(_poster.uniqueID))
            {
                var manager = PosterManager.Instance;
                _poster.uniqueID = PosterManager.RandomString(10);
                _poster.decayDay = ClockManager.Instance.dayCount + (manager ? manager.posterLifetime : 7);
            }
        }

        protected override void Start()
        {
            base.Start();
            if (_poster && ClockManager.Instance.dayCount < _poster.decayDay)
            {
                _poster.CreateEffect();
            }
        }

        protected override PersistentObjectData CreateData()
        {
            return new PosterPersistentObjectData();
        }

        protected override void PopulateData(PersistentObjectData data)
        {
            base.PopulateData(data);
            PosterPersistentObjectData castedData = (PosterPersistentObjectData)data;
            castedData.posterID = _poster.uniqueID;
            castedData.decayDay = _poster.decayDay;
        }

        protected override void LoadDataIntoObject(PersistentObjectData data)
        {
            base.LoadDataIntoObject(data);
            PosterPersistentObjectData castedData = (PosterPersistentObjectData)data;
            _poster.uniqueID = castedData.posterID;
            _poster.decayDay = castedData.decayDay;
        }
    }
}
