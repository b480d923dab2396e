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
        // The item counts as current when it sits at its parent's x, where setCurrentUI puts it.
        get => Mathf.Approximately(transform.position.x, transform.parent.position.x);
    }
}
