using System;
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Saves the state of its GameObject in the <see cref="PersistentObjectsDB"/> under its Guid, and loads it back when
    /// the object starts. Subclasses say what the state is: CreateData (the data class), PopulateData (object -> data)
    /// and LoadDataIntoObject (data -> object); the base handles name, prefab address, position and rotation.
    /// A dynamic object (spawned at runtime from PrefabAddress) is re-instantiated by the PersistenceSystem; a scene
    /// object removed during play stays removed.
    /// </summary>
    [RequireComponent(typeof(GuidComponent))]
    public abstract class PersistentObject : MonoBehaviour
    {
        [Header("Persistence")]
        [SerializeField] private bool isDynamic;
        [SerializeField] private string prefabAddress;

        [Header("References")]
        [SerializeField] private PersistentObjectCollection persistentObjectsInSceneCollection;
        [Tooltip("The level the object belongs to. Empty: its scene's name.")]
        [SerializeField] private StringVariable currentLevelNameVar;

        private GuidComponent _guidComponent;
        private Guid _lastGuid;
        private string _level;
        private bool _loadAttempted;
        private bool _removedByPersistence;

        public bool IsDynamic
        {
            get => isDynamic;
            set => isDynamic = value;
        }

        public string PrefabAddress
        {
            get => prefabAddress;
            set => prefabAddress = value;
        }

        public GuidComponent GuidComponent
        {
            get
            {
                if (!_guidComponent)
                {
                    _guidComponent = GetComponent<GuidComponent>();
                }
                return _guidComponent;
            }
        }

        /// <summary>The object's Guid (the last one known once its GuidComponent is gone).</summary>
        public Guid Guid
        {
            get
            {
                if (GuidComponent)
                {
                    _lastGuid = GuidComponent.GetGuid();
                }
                return _lastGuid;
            }
        }

        /// <summary>The level whose data sets this object belongs to.</summary>
        public string LevelName
        {
            get
            {
                if (string.IsNullOrEmpty(_level))
                {
                    _level = currentLevelNameVar && !string.IsNullOrEmpty(currentLevelNameVar.Value)
                        ? currentLevelNameVar.Value
                        : gameObject.scene.name;
                }
                return _level;
            }
        }

        /// <summary>Gets the references to the components whose state is saved.</summary>
        protected abstract void InitReferences();

        /// <summary>A new, empty data object of the subclass's data class.</summary>
        protected abstract PersistentObjectData CreateData();

        /// <summary>Writes the object's state into the data.</summary>
        protected virtual void PopulateData(PersistentObjectData data)
        {
            data.name = gameObject.name;
            data.prefabAddress = PrefabAddress;
            data.position = transform.position;
            data.zRotation = transform.eulerAngles.z;
        }

        /// <summary>Puts the data's state back into the object.</summary>
        protected virtual void LoadDataIntoObject(PersistentObjectData data)
        {
            gameObject.name = data.name;
            PrefabAddress = data.prefabAddress;
            transform.position = new Vector3(data.position.x, data.position.y, transform.position.z);
            transform.rotation = Quaternion.Euler(0, 0, data.zRotation);
        }

        protected virtual void Awake()
        {
            if (!GuidComponent)
            {
                _guidComponent = gameObject.AddComponent<GuidComponent>();
            }
            InitReferences();
            if (persistentObjectsInSceneCollection)
            {
                persistentObjectsInSceneCollection.Add(this);
            }
        }

        protected virtual void Start()
        {
            if (!IsDynamic && PersistentObjectsDB.IsStaticObjectDestroyed(Guid, LevelName))
            {
                // Removed during an earlier visit.
                _removedByPersistence = true;
                Destroy(gameObject);
                return;
            }

            if (!_loadAttempted)
            {
                TryLoadPersistentData();
            }
        }

        protected virtual void OnDisable()
        {
            // Keeps the state of an object that goes away with its level.
            if (_loadAttempted && !_removedByPersistence)
            {
                Persist();
            }
        }

        protected virtual void OnDestroy()
        {
            if (persistentObjectsInSceneCollection)
            {
                persistentObjectsInSceneCollection.Remove(this);
            }
            if (!_removedByPersistence)
            {
                PersistentObjectsDB.NotifyDestroyed(Guid, IsDynamic, LevelName, gameObject.scene);
            }
        }

        /// <summary>Loads the saved state, if there is one. False when there is none or it does not fit this object.</summary>
        public bool TryLoadPersistentData()
        {
            _loadAttempted = true;
            PersistentObjectData data = PersistentObjectsDB.GetPersistentData(Guid);
            if (data == null)
                return false;

            try
            {
                LoadDataIntoObject(data);
                return true;
            }
            catch (Exception e) when (e is InvalidCastException || e is NullReferenceException)
            {
                Debug.LogError($"[{nameof(PersistentObject)}]: Could not load the data of {gameObject.name}: {e.Message}", this);
                return false;
            }
        }

        /// <summary>Saves the object's current state.</summary>
        public void Persist()
        {
            // An object that never loaded its state must not overwrite it with its initial one.
            if (!_loadAttempted && PersistentObjectsDB.HasPersistentData(Guid))
                return;

            PersistentObjectData data = CreateData();
            PopulateData(data);
            PersistentObjectsDB.SetPersistentData(Guid, data);
            // Its state is now the saved one: a freshly spawned object must not load back what it saved before it was
            // set up (a decayed poster's day, a challenge's order).
            _loadAttempted = true;
        }
    }
}
