using UnityEngine;

public class UIItem : MonoBehaviour
{

    Vector3 initposition;
    // Start is called before the first frame update
    void Start()
    {
        // Recorded in Start, so resumePosition before Start moves the item to the origin.
        initposition = transform.position;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void resumePosition()
    {
        transform.position = initposition;
    }

    public void setCurrentUI()
    {
        // Shifts only x so the item lines up with its parent's x.
        transform.Translate(new Vector3(-transform.position.x + transform.parent.position.x, 0, 0));
    }

    public bool isCurrent
    {
        // Exact float comparison: the item counts as current only when it sits exactly at world x
        // 0.
        get => transform.position.x == 0;
    }
}
