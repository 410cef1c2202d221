/*
 * Lets an object with a collider be dragged by the mouse, and tells any subscribers when the
 * press, each drag frame and the release happen. While the object is dragged, it checks the
 * object's tag or name against a fixed world-space rectangle. When the object enters that
 * rectangle, it calls the matching Scene1–Scene4 controller and usually removes this component, so
 * the item stays where the scene puts it. OnMouseDown saves the start position in the shared
 * GameManager. OnMouseUp tweens the object back there, unless it is Spoon or Spoon2. Indicator
 * sprites have their sorting orders swapped between 0 and 8, so the hint for the current step
 * draws on top.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider, so this
/// component cannot work without one.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint. Nothing in this class assigns
    /// it, so that depth is 0.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// This is the gap between the object and the cursor's world point at the press. It is added
    /// back on each drag frame so the object keeps its grab point, for example: object at (1,0) and
    /// cursor at (0.8,0.2) give (0.2,-0.2); the cursor later at (0,0) then places the object at
    /// (0.2,-0.2).
    /// </summary>
    Vector3 offset;

    /// <summary>
    /// Each event is raised only if it has subscribers: one on the press, one on every drag frame,
    /// and one on the release.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        // The cursor is hidden while dragging and shown again in OnMouseUp, or in OnDestroy when
        // the Drag is removed before the mouse is released.
        Cursor.visible = false;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

        //Save Start position
        GameManager.Instance.Old_Pos = gameObject.transform.position;

        //Setting indicator's order layer
        if (gameObject.transform.tag == "Items" || gameObject.transform.name == "Spoon")
        {
            // Holding an Items, Items2 or Items3 object, or the Spoon, puts Indicator2 (order 8)
            // in front of Indicator (order 0). OnMouseUp swaps them back.
            GameObject.Find("Indicator").GetComponent<Renderer>().sortingOrder = 0;
            GameObject.Find("Indicator2").GetComponent<Renderer>().sortingOrder = 8;
        }

        if (gameObject.transform.tag == "Items2")
        {
            GameObject.Find("Indicator").GetComponent<Renderer>().sortingOrder = 0;
            GameObject.Find("Indicator2").GetComponent<Renderer>().sortingOrder = 8;
        }
        if (gameObject.transform.tag == "Items3")
        {
            GameObject.Find("Indicator").GetComponent<Renderer>().sortingOrder = 0;
            GameObject.Find("Indicator2").GetComponent<Renderer>().sortingOrder = 8;
        }
        if (gameObject.transform.tag == "Pasta" || gameObject.transform.tag == "Pasta2")
        {
            // Pasta and Pasta2 use the Indicator3 and Indicator4 pair in the same way.
            GameObject.Find("Indicator3").GetComponent<Renderer>().sortingOrder = 0;
            GameObject.Find("Indicator4").GetComponent<Renderer>().sortingOrder = 8;
        }
        if (gameObject.transform.name == "Tray")
        {
            // The Tray is held at half size. OnMouseUp restores a scale of 1 and moves Indicator3
            // back, unless the Tray was dropped on its target first.
            gameObject.transform.localScale = new Vector3(0.5f, 0.5f, 0);
            GameObject.Find("Indicator3").transform.position = new Vector2(0.216512f, 0.4796257f);
        }
    }

    private void OnMouseDrag()
    {
        // The same zero depth as in OnMouseDown, so the offset stays consistent between the two
        // conversions.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

        //Items in layer 1
        if (gameObject.transform.tag == "Items")
        {
            // The nested checks form one strict rectangle: x from -1.53 to 1.53 and y from -1.11
            // to 0.75. For example, (0,0) is inside and (1.6,0) is not. The scene call, the
            // Indicator2 reset and the self-removal all run only inside it.
            if (gameObject.transform.position.x > -1.53f)
            {
                if (gameObject.transform.position.x < 1.53f)
                {
                    if (gameObject.transform.position.y > -1.11f)
                    {
                        if (gameObject.transform.position.y < 0.75f)
                        {
                            // Names must match exactly. "Sugar-bg" also appears in the Items2
                            // block, but the tag decides which scene handles it: Items goes to
                            // Scene1 and Items2 goes to Scene2.
                            if (gameObject.transform.name == "Oil")
                            {
                                GameObject.Find("Scene1").GetComponent<Scene1>().Rotate_Oil();
                            }
                            if (gameObject.transform.name == "Onion-bg")
                            {
                                GameObject.Find("Scene1").GetComponent<Scene1>().Rotate_Onion();
                            }
                            if (gameObject.transform.name == "Leaf-bg")
                            {
                                GameObject.Find("Scene1").GetComponent<Scene1>().Rotate_OnionG();
                            }
							if (gameObject.transform.name == "Meat-bg") {
								// After the scene call, this Drag is destroyed at the end of the
								// frame, so the rest of OnMouseDrag still runs. No OnMouseUp
								// follows, so the item is not tweened back to Old_Pos.
								GameObject.Find("Scene1").GetComponent<Scene1>().Rotate_Meat();
							}
							if (gameObject.transform.name == "Sugar-bg") {
								GameObject.Find("Scene1").GetComponent<Scene1>().Rotate_Sugar();
							}
							if (gameObject.transform.name == "Salt2") {
								GameObject.Find("Scene1").GetComponent<Scene1>().Rotate_Salt();
							}
							if (gameObject.transform.name == "Salt3") {
								GameObject.Find("Scene1").GetComponent<Scene1>().Rotate_Peper();
							}
							if (gameObject.transform.name == "Ketchup") {
								GameObject.Find("Scene1").GetComponent<Scene1>().Rotate_Ketchup();
							}
							//Setting_indicator_order
							GameObject.Find ("Indicator2").GetComponent<Renderer> ().sortingOrder = 0;

							//Destroy this script
							Destroy (gameObject.GetComponent<Drag> ());
						}
					}
				}
			}
		}

		//Spoon
		if (gameObject.transform.name == "Spoon")
        {
            // Play_ani is false while the spoon is inside the rectangle and true again as soon as
            // a frame finds it outside. The left bound here is -1.318, not -1.53.
            bool overBowl = false;
            if (gameObject.transform.position.x > -1.318f)
            {
                if (gameObject.transform.position.x < 1.53f)
                {
                    if (gameObject.transform.position.y > -1.11f)
                    {
                        if (gameObject.transform.position.y < 0.75f)
                        {
                            // This starts a 0.3 s rotation to -44.96 degrees on every frame the
                            // spoon is inside the rectangle, not just once.
                            iTween.RotateTo(GameObject.Find("Spoon"), iTween.Hash("z", -44.96f, "time", 0.3f, "easetype", iTween.EaseType.linear));
                            GameObject.Find("Indicator").GetComponent<Renderer>().sortingOrder = 0;
                            GameObject.Find("Indicator2").GetComponent<Renderer>().sortingOrder = 0;
                            GameManager.Instance.Play_ani = false;
							overBowl = true;
                        }
                    }
                }
            }
            if (!overBowl)
            {
                GameManager.Instance.Play_ani = true;
            }
        }

        //Items in layer 2
        if (gameObject.transform.tag == "Items2")
        {
            if (gameObject.transform.position.x > -1.53f)
            {
                if (gameObject.transform.position.x < 1.53f)
                {
                    if (gameObject.transform.position.y > -1.11f)
                    {
                        if (gameObject.transform.position.y < 0.75f)
                        {
                            if (gameObject.transform.name == "Butter-bg")
                            {
                                GameObject.Find("Scene2").GetComponent<Scene2>().Rotate_Butter();
                            }
                            if (gameObject.transform.name == "Sugar-bg")
                            {
                                GameObject.Find("Scene2").GetComponent<Scene2>().Rotate_Sugar2();
                            }
                            if (gameObject.transform.name == "Egg")
                            {
                                GameObject.Find("Scene2").GetComponent<Scene2>().Rotate_Egg();
                            }
                            if (gameObject.transform.name == "Milk1")
                            {
                                GameObject.Find("Scene2").GetComponent<Scene2>().Rotate_Milk();
                            }
							if (gameObject.transform.name == "Salt4") {
								GameObject.Find("Scene2").GetComponent<Scene2>().Rotate_Peper();
							}
							//Setting_indicator_order
							GameObject.Find ("Indicator2").GetComponent<Renderer> ().sortingOrder = 0;

							//Destroy this script
							Destroy (gameObject.GetComponent<Drag> ());
						}
					}
				}
			}
		}

		//Spoon2
		if (gameObject.transform.name == "Spoon2")
        {
            // Spoon2 uses its own narrow band: x from -0.923 to 0.731 and y from -1.017 to -0.539.
            if (gameObject.transform.position.x > -0.923f)
            {
                if (gameObject.transform.position.x < 0.731f)
                {
                    if (gameObject.transform.position.y > -1.017f)
                    {
                        if (gameObject.transform.position.y < -0.539f)
                        {
                            iTween.RotateTo(GameObject.Find("Spoon2"), iTween.Hash("z", -44.96f, "time", 0.3f, "easetype", iTween.EaseType.linear));
                            GameObject.Find("Indicator").GetComponent<Renderer>().sortingOrder = 0;

                            // The flag is cleared here, so the next frame sees true only if the
                            // transform is written again after this point. That keeps the bowl's
                            // "Mix" animation tied to frames where the spoon keeps moving.
                            if (gameObject.transform.hasChanged == true)
                            {
                                gameObject.transform.hasChanged = false;
                                GameObject.Find("Bowl").GetComponent<Renderer>().sortingOrder = 7;

                                // The animator is started only if "Mix" is not already playing, so
                                // a moving spoon does not restart the clip every frame.
                                if (!GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().IsPlaying("Mix"))
                                {
                                    GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Play();
                                }


                                // Each moved frame resumes the bowl through Scene2, which also hooks
                                // Call_Next to the end of "Mix"; a frame without a move pauses it,
                                // and OnMouseUp always leaves it paused.
                                GameObject.Find("Scene2").GetComponent<Scene2>().Resume2();

                            }
                            else
                            {
                                // A frame inside the band with no change pauses the bowl, so
                                // mixing stops while the spoon is held still.
                                GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
                            }
                        }
                    }
                }
            }
        }
		//Items in layer 3
		if (gameObject.transform.tag == "Items3")
        {
            if (gameObject.transform.position.x > -1.53f)
            {
                if (gameObject.transform.position.x < 1.53f)
                {
                    if (gameObject.transform.position.y > -1.11f)
                    {
                        if (gameObject.transform.position.y < 0.75f)
                        {
                            if (gameObject.transform.name == "Water")
                            {
                                // The water bottle's sprite is changed to the one without a cap
                                // before Scene3 pours it.
                                GameObject.Find("Water").GetComponent<tk2dSprite>().SetSprite("water-bottle-with-out-cap");
                                GameObject.Find("Scene3").GetComponent<Scene3>().Rotate_Water();
                            }
                            if (gameObject.transform.name == "Salt")
                            {
                                GameObject.Find("Scene3").GetComponent<Scene3>().Rotate_Salt();
                            }
                            if (gameObject.transform.name == "Plate")
                            {
                                GameObject.Find("Scene3").GetComponent<Scene3>().Rotate_Plate();
                            }
							//Setting_indicator_order
							GameObject.Find ("Indicator2").GetComponent<Renderer> ().sortingOrder = 0;

							//Destroy this script
							Destroy (gameObject.GetComponent<Drag> ());
						}
					}
				}
			}
		}

		//Spoon4
		if (gameObject.transform.name == "Spoon4")
        {
            // On each Spoon4 drag frame, Indicator2's MoveTo tween is stopped and the indicator is
            // pinned at a fixed spot.
            iTween.Stop(GameObject.Find("Indicator2"), "MoveTo");
            GameObject.Find("Indicator2").transform.position = new Vector2(-0.08103609f, 1.031581f);
            // There are two zones, linked by Check_Spoon. Move_pasta runs only when Check_Spoon is
            // false and then sets it to true. Move_in_Palte runs only when it is true, then sets
            // it back to false and adds 1 to Count_Spoon. Going from zone one to zone two adds 1;
            // going to zone two twice adds only 1. Spoon4 keeps its Drag, so it springs back to
            // Old_Pos on release.
            if (gameObject.transform.position.x > -0.621f)
            {
                if (gameObject.transform.position.x < 0.549f)
                {
                    if (gameObject.transform.position.y > -0.076f)
                    {
                        if (gameObject.transform.position.y < 0.24f)
                        {
                            if (GameManager.Instance.Check_Spoon == false)
                            {
                                GameObject.Find("Scene3").GetComponent<Scene3>().Move_pasta();
                                GameManager.Instance.Check_Spoon = true;
                            }


                        }
                    }
                }
            }
            if (gameObject.transform.position.x > 2.47f)
            {
                if (gameObject.transform.position.x < 4.27f)
                {
                    if (gameObject.transform.position.y > -2.47f)
                    {
                        if (gameObject.transform.position.y < -1.44f)
                        {
                            if (GameManager.Instance.Check_Spoon == true)
                            {
                                GameObject.Find("Scene3").GetComponent<Scene3>().Move_in_Palte();
                                GameManager.Instance.Check_Spoon = false;
                                GameManager.Instance.Count_Spoon += 1;
                            }


                        }
                    }
                }
            }
        }

        //Items in layer 4
        if (gameObject.transform.tag == "Pasta" || gameObject.transform.name == "Bowl2" || gameObject.transform.name == "Bowlf" || gameObject.transform.tag == "Pasta2")
        {
            // Pasta, Pasta2, Bowl2 and Bowlf share one drop rectangle: x from -1.34 to 1.37 and y
            // from -2.05 to -1.24.
            if (gameObject.transform.position.x > -1.34f)
            {
                if (gameObject.transform.position.x < 1.37f)
                {
                    if (gameObject.transform.position.y > -2.05f)
                    {
                        if (gameObject.transform.position.y < -1.24f)
                        {
                            if (gameObject.transform.tag == "Pasta")
                            {
                                GameObject.Find("Scene4").GetComponent<Scene4>().Move_pasta3();
                                // The sorting order of the dropped pasta is set so it draws at a
                                // fixed depth among the layers Scene4 builds: 4 for Pasta and 7
                                // for Pasta2.
                                gameObject.transform.GetComponent<Renderer>().sortingOrder = 4;
                            }
                            if (gameObject.transform.name == "Bowl2")
                            {
                                GameObject.Find("Scene4").GetComponent<Scene4>().Rotate_Bowl2();
                            }
                            if (gameObject.transform.name == "Bowlf")
                            {
                                GameObject.Find("Scene4").GetComponent<Scene4>().Rotate_Bowl3();
                            }
                            if (gameObject.transform.tag == "Pasta2")
                            {
                                GameObject.Find("Scene4").GetComponent<Scene4>().Move_pasta4();
                                gameObject.transform.GetComponent<Renderer>().sortingOrder = 7;
                            }
                            //Destroy this script
                            Destroy(gameObject.GetComponent<Drag>());
                            // This still runs after the Destroy call above, because the destroy
                            // happens at the end of the frame.
                            GameObject.Find("Indicator4").GetComponent<Renderer>().sortingOrder = 0;
                        }
                    }
                }
            }
        }
        if (gameObject.transform.name == "Tray")
        {
            if (gameObject.transform.position.x > -1.041f)
            {
                if (gameObject.transform.position.x < 1.78f)
                {
                    if (gameObject.transform.position.y > -0.671f)
                    {

                        if (gameObject.transform.position.y < 0.648f)
                        {
                            // Inside its rectangle, the Tray bounces to a fixed spot in 0.3 s,
                            // loses its Drag, and Scene4's Close_Oven coroutine is started by
                            // name.
                            iTween.MoveTo(gameObject, iTween.Hash("x", 0.1868425f, "y", -0.0511533f, "time", 0.3f, "easetype", iTween.EaseType.easeInOutBounce));
                            Destroy(gameObject.GetComponent<Drag>());
                            GameObject.Find("Scene4").GetComponent<Scene4>().StartCoroutine("Close_Oven");
                        }
                    }
                }
            }
        }

    }
    //On mouse up
    private void OnMouseUp()
    {
        // The cursor is shown again only on a normal release. Items that removed their Drag during
        // the drag go through OnDestroy instead.
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

        // Spoon2 only pauses the bowl and Spoon only resets its flag and indicators. Neither spoon
        // is tweened back. Every other object springs back to Old_Pos in 0.3 s.
        if(gameObject.transform.name =="Spoon2")
        {
            GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();

        }else if (gameObject.transform.name == "Spoon"){
            // Play_ani is set back to true on release, matching the value used when the spoon is
            // outside the bowl rectangle.
            GameManager.Instance.Play_ani = true;
            GameObject.Find("Indicator").GetComponent<Renderer>().sortingOrder = 8;
            GameObject.Find("Indicator2").GetComponent<Renderer>().sortingOrder = 0;
        }
        
        else
        {
            //Move To Original Position
            iTween.MoveTo(gameObject, iTween.Hash("x", GameManager.Instance.Old_Pos.x, "y", GameManager.Instance.Old_Pos.y, "time", 0.3f, "easetype", iTween.EaseType.spring));

            //Setting_indicator_order
            if (gameObject.transform.tag == "Items" || gameObject.transform.name == "Spoon" || gameObject.transform.tag == "Items2" || gameObject.transform.tag == "Items3")
            {
                // This restores Indicator in front of Indicator2, undoing the swap made in
                // OnMouseDown.
                GameObject.Find("Indicator").GetComponent<Renderer>().sortingOrder = 8;
                GameObject.Find("Indicator2").GetComponent<Renderer>().sortingOrder = 0;
            }
            if (gameObject.transform.tag == "Pasta" || gameObject.transform.tag == "Pasta2")
            {
                // This restores Indicator3 in front of Indicator4 for the pasta.
                GameObject.Find("Indicator3").GetComponent<Renderer>().sortingOrder = 8;
                GameObject.Find("Indicator4").GetComponent<Renderer>().sortingOrder = 0;
            }
            if (gameObject.transform.name == "Tray")
            {
                // The Tray returns to full size and Indicator3 returns to its resting spot.
                gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("Indicator3").transform.position = new Vector3(0.01169786f, -1.275924f, 0);
            }


        }

    }

    // A Drag removed during a drag, when its item lands or its step ends, gets no OnMouseUp.
    private void OnDestroy()
    {
        // The cursor, hidden in OnMouseDown, is shown again when this component is destroyed.
        Cursor.visible = true;
    }
}
