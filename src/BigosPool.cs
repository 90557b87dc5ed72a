/*
 * Keeps a reusable pool of copies of one prefab. GetObject hands out an object, reusing a released
 * one before instantiating a new one under gameParent. ReleaseObject moves it back under
 * poolParent and deactivates it. usedObjectList and releasedObjectList track which objects are
 * out, while allObjects only grows, counting every instance ever created.
 */
using UnityEngine;
using System.Collections.Generic;

public class BigosPool : MonoBehaviour
{
    [SerializeField]
    private GameObject prefab;

    [SerializeField]
    private GameObject poolParent;

    [SerializeField]
    private List<GameObject> releasedObjectList;

    [SerializeField]
    private List<GameObject> usedObjectList;

    [SerializeField]
    private List<GameObject> allObjects;

    [SerializeField]
    Transform gameParent;

    public void AttachToParent(GameObject g)
    {
        g.transform.SetParent(poolParent.transform);
    }

    void Awake()
    {
        // New instances copy this inactive state, so each stays hidden until GetObject activates
        // it.
        this.prefab.SetActive(false);
    }

    void Update()
    {
    }

    public GameObject GetObject()
    {
        GameObject newObject = null;

        if (releasedObjectList.Count == 0)
        {
            newObject = Instantiate(prefab, gameParent);
            newObject.transform.localPosition = Vector3.zero;
            allObjects.Add(newObject);
            // Names use the running total, so the third instance created gets the prefab's name
            // followed by 3.
            newObject.name = prefab.name + " " + allObjects.Count;
            usedObjectList.Add(newObject);
            newObject.SetActive(true);
        }
        else
        {
            // Reuse takes the oldest released object first and puts it back under gameParent.
            newObject = releasedObjectList[0];
            newObject.transform.SetParent(gameParent);
            releasedObjectList.Remove(newObject);
            usedObjectList.Add(newObject);
            newObject.SetActive(true);
        }

        return newObject;
    }

    public bool Contains(GameObject g)
    {
        return usedObjectList.Contains(g);
    }

    public void ReleaseObject(GameObject poolObject)
    {
        // Releasing an object that is not out, including a second release of the same object, only
        // logs an error.
        if (usedObjectList.Contains(poolObject) == false)
        {
            Debug.LogError("This object is not currently used by pool " + poolObject.name);
            return;
        }

        usedObjectList.Remove(poolObject);
        releasedObjectList.Add(poolObject);

        poolObject.transform.SetParent(this.poolParent.transform);
        poolObject.transform.position = Vector3.zero;
        poolObject.gameObject.SetActive(false);
    }

    public int HowManyUsedObjects()
    {
        return usedObjectList.Count;
    }

    public void ReleaseAllHeldObjects()
    {
        if (usedObjectList == null)
            return;

        // Iterating backwards because each release removes the object from usedObjectList, which
        // would skip entries going forward.
        for (int i = usedObjectList.Count - 1; i >= 0; i--)
        {
            ReleaseObject(usedObjectList[i]);
        }
    }
}
