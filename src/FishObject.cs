using UnityEngine;

/// <summary>
/// One fish in the sea, placed at world y = -depth and somewhere along x inside the swimming width.
/// Until placed it stays off screen, where FishSpawner instantiates it.
/// </summary>
public class FishObject : MonoBehaviour {
    [SerializeField]
    private float Speed = 2f;
    [SerializeField]
    private float SwimWidth = 8f;
    public string ID;
    public bool IsGolden;
    private Vector3 PlacePosition;
    private float Direction = 1f;
    private bool IsMove;

    void Update() {
        if (!IsMove)
            return;
        Vector3 position = transform.position;
        position.x += Direction * Speed * Time.deltaTime;
        // At an edge of the swimming width the fish turns back.
        if (position.x > SwimWidth || position.x < -SwimWidth) {
            position.x = Direction * SwimWidth;
            Direction = -Direction;
        }
        transform.position = position;
    }

    public void SetData(string id, int index) {
        SetDataSpecial(id, SingletonTable<FishTable, FishData>.Instance.DeepMin(id));
    }
    public void SetDataSpecial(string id, float cloneDeep) {
        ID = id;
        PlacePosition = new Vector3(Random.Range(-SwimWidth, SwimWidth), -cloneDeep, 0);
        transform.position = PlacePosition;
    }
    public void SetGolden() {
        IsGolden = true;
    }
    /// <summary>
    /// Starts swimming from where the fish was placed.
    /// </summary>
    public void StartMove() {
        transform.position = PlacePosition;
        IsMove = true;
    }
    public void Pause() {
        IsMove = false;
    }
    /// <summary>
    /// Swims on from where the fish was held.
    /// </summary>
    public void ReStartMove() {
        IsMove = true;
    }
    /// <summary>
    /// Ends the swim and puts the fish back where it was placed.
    /// </summary>
    public void Stop() {
        IsMove = false;
        transform.position = PlacePosition;
    }
}
