/*
 * Plain records of saved state: a scene item's kind and transform, a monster's type with the name
 * of its parent object, a suit's id with its count, and a gem colour with its count. Each
 * constructor only copies its arguments into the public fields, so a record holds exactly what the
 * caller passed in.
 */
using UnityEngine;

/// <summary>
/// The records that XML writes to the save files.
/// </summary>
public class SaveManager
{
    public class ItemSaveInfo
    {
        public EItemSpVaule _type;
        public Vector3 _position;
        public Quaternion _rotation;
        public Vector3 _scale;

        public ItemSaveInfo(EItemSpVaule type, Vector3 position, Quaternion rotation, Vector3 scale)
        {
            _type = type;
            _position = position;
            _rotation = rotation;
            _scale = scale;
        }
    }

    public class MonsterSaveInfo
    {
        public MonsterType _type;
        /// <summary>
        /// The parent is kept by object name, not by reference.
        /// </summary>
        public string _parentName;

        public MonsterSaveInfo(MonsterType type, string parentName)
        {
            _type = type;
            _parentName = parentName;
        }
    }

    public class SuitSaveInfo
    {
        public int _id;
        public int _count;

        public SuitSaveInfo(int id, int count)
        {
            _id = id;
            _count = count;
        }
    }

    public class GemSaveInfo
    {
        public GemType _type;
        public int _count;

        public GemSaveInfo(GemType type, int count)
        {
            _type = type;
            _count = count;
        }
    }
}
