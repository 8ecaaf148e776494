using UnityEngine;

public class SpriteAnim : MonoBehaviour {
 
 public int colCount =  4;
 public int rowCount =  4;
 
 public int rowNumber = 0; //Zero Indexed
 public int colNumber = 0; //Zero Indexed
 
 public int totalCells = 4; 
 public int fps = 10;
 private Vector2 offset;
 
	void Update()
	{
		SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);   
	}

 //SetSpriteAnimation
 void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber ,int totalCells ,int fps)
 {    
  // Calculate index
  int index = (int)(Time.time * fps);
  // Repeat when exhausting all cells
  index = index % totalCells;
 
  // Size of every cell
  float sizeX = 1.0f / colCount;
  // Example with a 4 by 4 grid: each cell is 0.25 by 0.25 of the texture.
  float sizeY = 1.0f / rowCount;
  Vector2 size =  new Vector2(sizeX,sizeY);
  
  // split into horizontal and vertical index
  var uIndex = index % colCount;
  // Example: index 5 with colCount 4 gives column 1 and row 1.
  var vIndex = index / colCount;
 
  // build offset
  // v coordinate is the bottom of the image in opengl so we need to invert.
  float offsetX = ( uIndex + colNumber) * size.x;
  // Row zero is the top of the image, so with 4 rows it starts at v 0.75 and counts down.
  float offsetY = (1.0f - size.y) - (vIndex + rowNumber) * size.y;
  Vector2 offset = new Vector2(offsetX,offsetY);
 

 
  // Accessing renderer.material gives this renderer its own material instance.
  renderer.material.SetTextureOffset("_MainTex", offset);
  renderer.material.SetTextureScale("_MainTex", size);
 }

}
