using UnityEngine;

/// <summary>
/// Start and OnGUI also run in the editor, so the tag lookup and resource load happen outside play
/// mode too.
/// </summary>
[ExecuteInEditMode]
public class Radar : MonoBehaviour
{

	// Textures used to show the blips, the radar BG
	public Texture blip = null;
	public Texture blipChasing = null;
	public Texture2D radarBG = null;
	
	// The object to center the Radar in, declared public so it can
	// be set in the inspector
	public Transform centerObject = null;
	
	// Scale of the map, so the distances to blips can be increased or decreased
	public float mapScale = .3f;
	
	// Scale of the Map on the Screen, use these values to scale the radar map to whatever size you need
	public int mapSizePercent = 15;
	
	
	public bool checkAIscript = true;
	
	// Tag of the objects shown as blips
	public string enemyTag = "destination";
	
	public radarLocationValues radarLocation = radarLocationValues.bottomLeft;
	
	private float mapWidth, mapHeight;
	private Vector2 mapCenter;
	
	public Vector2 mapCenterCustom;
	
	public Transform target;
	
	public float BlipX = 0.0f;
	public float BlipY = 0.0f;

	// Use this for initialization
	public void Start ()
	{
		// The "helli" object replaces any inspector value; without one the inspector value stays.
		GameObject helli = GameObject.FindGameObjectWithTag("helli");
		if (helli != null) centerObject = helli.transform;
		// This replaces the inspector texture with the resource at this path.
		radarBG = (Texture2D)(Resources.Load("Radar Map/rdar_bg", typeof(Texture2D)));
		setMapLocation();
	}
	

	public void OnGUI ()
	{
		// Nothing to centre the radar on yet.
		if (centerObject == null) return;
		BlipX = centerObject.position.x * mapScale;
		BlipY = centerObject.position.z * mapScale;
	 	// The background is offset by size/2.3 rather than size/2, so it sits slightly right of
	 	// and below mapCenter.
	 	GUI.DrawTexture(new Rect(mapCenter.x - (mapWidth / 2.3f), mapCenter.y - (mapHeight /2.3f), mapWidth, mapHeight), radarBG);
		DrawBlipsForEnemies();
	}
	
	
	// This function will draw the passed in texture rotated on the screen at the location of the gameobject * scale
	public void drawBlip( GameObject go, Texture aTexture)
	{
		Vector3 viewingPosition = centerObject.position; // position of the center object
		Vector3 enemyPosition = go.transform.position; // get my Character (enemy) position.
		
		float theDistance = Vector3.Distance(viewingPosition, enemyPosition); // distance between the center object and the blip object
		
		float x = (viewingPosition.x - enemyPosition.x); // offset along x
		float z = (viewingPosition.z - enemyPosition.z); // offset along z
		
		// The angle is in degrees and is shifted by the vehicle's yaw, so blips turn with its
		// heading instead of staying fixed to world axes.
		float angle = (Mathf.Atan2(x,z) * (180 / Mathf.PI)) - 270 - centerObject.eulerAngles.y;
	
		BlipX = theDistance * Mathf.Cos(angle * (Mathf.PI/180));
		BlipY = theDistance * Mathf.Sin(angle * (Mathf.PI/180));
		
		BlipX *= mapScale;
		BlipY *= mapScale;


		// Blips beyond half the map width in world units are skipped. For example, a mapWidth of
		// 150 and a mapScale of 0.3 gives a limit of 250 units.
		if(theDistance > ((mapWidth*.5f)/mapScale))
			return;

		// Each blip is a 4x4 pixel square whose top-left corner sits at the scaled offset from
		// mapCenter.
		GUI.DrawTexture(new Rect(mapCenter.x + BlipX, mapCenter.y + BlipY, 4, 4), aTexture);
		
	}

	
	public void DrawBlipsForEnemies ()
	{
		GameObject[] enemies = GameObject.FindGameObjectsWithTag(enemyTag);
		
			// An empty tag search draws no blips, and every blip uses the same texture.
			for (int i = 0; i < enemies.Length; i++)
			{
				drawBlip(enemies[i], blip);
		 	}
		
	}
	
	/// <summary>
	/// This runs only from Start, so a later screen resize or location change keeps the old center.
	/// </summary>
	public void setMapLocation()
	{
		// The map is square. For example, a 1300 px screen width with mapSizePercent 15 gives 150
		// px.
		mapWidth = Screen.width * mapSizePercent / 130f;
		mapHeight = mapWidth;
		
		if(radarLocation == radarLocationValues.topLeft)
			mapCenter = new Vector2(mapWidth/2, mapHeight/2);
		else if(radarLocation == radarLocationValues.topCenter)
			mapCenter = new Vector2((Screen.width/2), mapHeight/2);
		else if(radarLocation == radarLocationValues.topRight)
			mapCenter = new Vector2((Screen.width-mapWidth/2), (mapHeight/2));
		else if(radarLocation == radarLocationValues.middleLeft)
			mapCenter = new Vector2(mapWidth/2, (Screen.height/2));
		else if(radarLocation == radarLocationValues.middleCenter)
			mapCenter = new Vector2(Screen.width/2, Screen.height/2);
		else if(radarLocation == radarLocationValues.middleRight)
			mapCenter = new Vector2(Screen.width - mapWidth/2, Screen.height/2);
		else if(radarLocation == radarLocationValues.bottomLeft)
			mapCenter = new Vector2(mapWidth/2, Screen.height - mapHeight/2);
		else if(radarLocation == radarLocationValues.bottomCenter)
			mapCenter = new Vector2(Screen.width/2, Screen.height - mapHeight/2);
		else if(radarLocation == radarLocationValues.bottomRight)
			mapCenter = new Vector2(Screen.width - mapWidth/2, Screen.height - mapHeight/2);
		else if(radarLocation == radarLocationValues.custom)
			mapCenter = mapCenterCustom;
	}
	
}
