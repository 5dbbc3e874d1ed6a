/*
 * Drives a sliding, fading IMGUI menu. Activate and Deactivate set a slide state. Update moves the
 * current rectangle toward or away from its target each frame and derives alpha from the remaining
 * distance. OnGUI draws the item buttons inside that rectangle. Hide, SetSkin and the Parent
 * setter belong before the first Activate, since OnGUI uses the skin and sends clicks to the
 * parent.
 */
using System;
using UnityEngine;

/// <summary>
/// Activate and Deactivate compare these values, so the order Closed &lt; Closing &lt; Opening &lt;
/// Open must be kept.
/// </summary>
public enum eSlideState{Closed,Closing,Opening,Open};
public enum eSlideDirection{Up,Down,Right,Left};
[System.Serializable]
public class crMenuItem
{
 public String menuText;
 public Texture menuImage;
 public String menuAction;
}


[System.Serializable]
public class crMenu
{
 public String MenuName;
 public Rect targetPos;
 public eSlideDirection slideInDirection=eSlideDirection.Right;
 public eSlideDirection slideOutDirection=eSlideDirection.Right;
 public float slideSpeed = 300;
 //Allow array of crMenuItems so menus can be customized or
 //dynamically constructed at runtime
 public crMenuItem[] menuItems;
 /// <summary>
 /// Starts Closed, so OnGUI draws nothing until Activate is called.
 /// </summary>
 eSlideState slideState=eSlideState.Closed;
 
 
 GUISkin menuSkin;
 //Alpha variable so that menu fades in as well as slides
 //alpha of 1.0 is fully visible, .0 is fully invisible
 float alpha;
 /// <summary>
 /// Rectangle actually drawn; it is an all-zero Rect until Hide places it off target.
 /// </summary>
 Rect curPos;
 GameObject parent;
 public GameObject Parent
 {
  set {parent = value;}
 }
 public float Alpha
 {
  get{return alpha;}
  set {alpha = value;}
 }
 public Rect Pos
 {
  get{return curPos;}
 }
 /// <summary>
 /// Places the menu one full width or height off its target, on the side it slides in from; for
 /// Right with target x 100 and width 200, curPos.x becomes -100.
 /// </summary>
 public void Hide()
 {
  switch(slideInDirection)
  {
   case eSlideDirection.Up:
    curPos = new Rect(targetPos.x, targetPos.y+targetPos.height, targetPos.width, targetPos.height);
    break;
   case eSlideDirection.Down:
    curPos = new Rect(targetPos.x, targetPos.y-targetPos.height, targetPos.width, targetPos.height);
    break;
   case eSlideDirection.Right:
    curPos = new Rect(targetPos.x-targetPos.width, targetPos.y, targetPos.width, targetPos.height);
    break;
   case eSlideDirection.Left:  
    curPos = new Rect(targetPos.x+targetPos.width, targetPos.y, targetPos.width, targetPos.height);
    break;
  }
 }
 public void SetSkin(GUISkin skn)
 {
  menuSkin = skn;
 }
 public void Activate()
 {
  // Closed or Closing becomes Opening; a menu already opening or open is left alone.
  if(slideState < eSlideState.Opening)
   slideState = eSlideState.Opening;
 }
 public void Deactivate()
 {
  // Open or Opening becomes Closing, so a half-opened menu can reverse.
  if(slideState > eSlideState.Closing)
   slideState = eSlideState.Closing;
 }
 /// <summary>
 /// Alpha falls linearly with distance from the target along the active axis and reaches zero at
 /// half the menu's size: width 200, target x 100 and curPos.x 40 give 60, doubled to 120, so alpha
 /// is 1 - 120/200 = 0.4.
 /// </summary>
 void DetermineAlpha()
 {
  float deltaPosition=0f;
  float deltaSize=0f;
  eSlideDirection curSlideDirection = slideOutDirection;
  if(slideState == eSlideState.Opening) 
   curSlideDirection = slideInDirection;
  switch(curSlideDirection)
  {
   case eSlideDirection.Up:
   case eSlideDirection.Down:
    deltaPosition = targetPos.y - curPos.y;
    break;
   case eSlideDirection.Right:
   case eSlideDirection.Left:  
    deltaPosition = targetPos.x - curPos.x;
    break;
  }
  if(deltaPosition < 0) 
  {
   deltaPosition *= -1f;
  }
  if(deltaPosition != 0)
  {
   deltaPosition *= 2f;
  }
  switch(curSlideDirection)
  {
   case eSlideDirection.Up:
   case eSlideDirection.Down:
    deltaSize = 1-(deltaPosition/targetPos.height);
    break;
   case eSlideDirection.Right:
   case eSlideDirection.Left:  
    deltaSize =  1-(deltaPosition/targetPos.width);
    break;
  }
  // Clamping keeps alpha in 0..1 once the menu is more than half its size away.
  if(deltaSize > 1) 
   deltaSize = 1;
  if(deltaSize < 0) 
   deltaSize = 0;
  alpha  = deltaSize;
 }
 public void Update()
 {
  switch (slideState)
  {
   case eSlideState.Opening:
    switch(slideInDirection)
    {
     case eSlideDirection.Up:
      curPos.y -= slideSpeed*Time.deltaTime;
      // Snapping onto the target lets alpha reach exactly 1, which is what switches the state to
      // Open.
      if(curPos.y <= targetPos.y) 
       curPos.y = targetPos.y;
      break;
     case eSlideDirection.Down:
      curPos.y += slideSpeed*Time.deltaTime;
      if(curPos.y >= targetPos.y) 
       curPos.y = targetPos.y;
      break;
     case eSlideDirection.Right:
      curPos.x += slideSpeed*Time.deltaTime;
      if(curPos.x >= targetPos.x) 
       curPos.x = targetPos.x;
      break;
     case eSlideDirection.Left:  
      curPos.x -= slideSpeed*Time.deltaTime;
      if(curPos.x <= targetPos.x) 
       curPos.x = targetPos.x;
      break;
    }
    DetermineAlpha();
    if(alpha == 1)
    {
     slideState = eSlideState.Open;
    }
    break;
   case eSlideState.Closing:
    // There is no clamp here; the menu keeps moving until DetermineAlpha reports 0, half its size
    // past the target.
    switch(slideOutDirection)
    {
     case eSlideDirection.Up:
     curPos.y -= slideSpeed*Time.deltaTime;
      break;
     case eSlideDirection.Down:
      curPos.y += slideSpeed*Time.deltaTime;
      break;
     case eSlideDirection.Right:
      curPos.x += slideSpeed*Time.deltaTime;
      break;
     case eSlideDirection.Left:  
      curPos.x -= slideSpeed*Time.deltaTime;
      break;
    }
    DetermineAlpha();
    if(alpha == 0)
    {
     slideState = eSlideState.Closed;
     // Resets curPos to the slide-in start so the next Activate slides in from the proper side.
     Hide();
    }
    break;
  }
 }
 public void OnGUI()
 {
  if(slideState == eSlideState.Closed)
   return;
  GUI.skin=menuSkin;
  Color guiColor = GUI.color;
  // The fade applies to every control drawn after this.
  guiColor.a = alpha;
  GUI.color = guiColor;
  
  if(menuItems.Length > 0)
  {
   
   // Items split the target height evenly: height 300 with 3 items gives 100-pixel buttons at y 0,
   // 100 and 200, relative to curPos.
   float itemHeight = targetPos.height/menuItems.Length;
   GUI.BeginGroup(curPos);
   for(int i=0;i<menuItems.Length;i++)
   {
 
    bool bClicked=false;
    // An item with an image shows the image; otherwise its text is the label.
    if(menuItems[i].menuImage == null)
    {
     bClicked=GUI.Button(new Rect(0,i*itemHeight,targetPos.width,itemHeight),menuItems[i].menuText);
    }
    else
    {
     bClicked=GUI.Button(new Rect(0,i*itemHeight,targetPos.width,itemHeight),menuItems[i].menuImage);
    }
    if(bClicked==true)
    {
     // Clicks go out by message, so the GameObject given through Parent needs an OnClicked method
     // taking the action string.
     parent.SendMessage("OnClicked",menuItems[i].menuAction);
    }
   }
   GUI.EndGroup();
  }
 }
}
