/*
 * Shows one cutscene panel and its current caption. The caption view is replaced whenever the
 * caption text changes while this panel is current, and it is hidden when the cutscene completes.
 * Remove slides and tilts the panel away before destroying it. OnInitialize must run first,
 * because Update and CreateCaption rely on the canvas and caption view it sets up.
 */
using System.Collections;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Sounds;
using static Bellalin.Unity.Assets.Games.GameView;
using UnityEngine;

namespace Bellalin.Unity.Assets.PuzzleMode
{
	public class PanelView : ViewBase<CutscenePlayer>
	{
		public GameObject CaptionPrefab;

		public GameObject IntroductionPrefab;
		
		private PanelId panelId;
	    
	    private Caption currentCaption;
		
	    private GameObject currentCaptionView;
	    
		private Sprite sprite;

		private GameObject canvas;
		
		private GameObject background;
		
		private bool hasDoneRemoveToggle;

		/// <summary>
		/// Even panel ids fly left and rotate +15 degrees, while odd ones fly right and rotate -15;
		/// both rise 2.5 units. t advances by 2.5 per second, so the exit takes about 0.4 s before
		/// the object is destroyed, and the background toggle runs only on the first call.
		/// </summary>
		public IEnumerator Remove()
		{
            // Force a re-render of the background
            if (!hasDoneRemoveToggle)
            {
                background.SetActive(false);
                background.SetActive(true);
                hasDoneRemoveToggle = true;
            }
			
			var position = transform.localPosition;
			position.z = -1;
			var delta = (int)panelId%2 == 0 ? -20 : 20;
			var deltaRotation = delta < 0 ? 15 : -15;
			var target = position + new Vector3(delta, 2.5f);
			
			var rotation = transform.localEulerAngles;
			var targetRotation = rotation + new Vector3(0, 0, deltaRotation);
			
			for (float t = 0; t < 1; t += Time.deltaTime*2.5f)
			{
				transform.localPosition = Vector3.Slerp(position, target, t);
				transform.localEulerAngles = Vector3.Slerp(rotation, targetRotation, t);
				yield return null;
			}

			Destroy(this.gameObject);

			sprite = null;
		}

		public void SetSprite(Sprite sprite)
		{
			this.sprite = sprite;
			var spriteRenderComponent = transform.FindChild("Background").GetComponent<SpriteRenderer>();
			spriteRenderComponent.sprite = sprite;
		}
		
		public void Update()
		{
            if (DataContext.IsComplete && currentCaptionView.activeSelf)
            {
                currentCaptionView.SetActive (false);
            }

            // Only the panel matching CurrentPanelId swaps captions. Captions are compared by
            // text, so a new caption with the same text keeps the existing view.
            if (DataContext.CurrentPanelId != panelId)
            {
                return;
            }
			
			if (DataContext.CurrentCaption.Text != currentCaption.Text)
			{
                SoundPlayer.Play(SoundEffect.CaptionAppear);
			    Destroy(currentCaptionView);
			    currentCaption = DataContext.CurrentCaption;
			    currentCaptionView = CreateCaption();
			}
		}

		protected override void OnInitialize()
		{
			panelId = DataContext.CurrentPanelId;
			
			canvas = transform.FindChild("Canvas").gameObject;
		    currentCaption = DataContext.CurrentCaption;
		    currentCaptionView = CreateCaption();
		    
	        background = transform.FindChild("Background").gameObject;
            hasDoneRemoveToggle = false;
		}

		private GameObject CreateCaption()
		{
		    var captionPanel = canvas.transform;
		    // Introduction captions use their own prefab, and every other speaker uses
		    // CaptionPrefab.
		    var prefab = currentCaption.Speaker != Speaker.Introduction ? CaptionPrefab : IntroductionPrefab;
		    var view = ViewFactory.Create<CutscenePlayer, CaptionView>(DataContext, prefab, captionPanel);
            view.transform.localScale = Vector3.one; // hack fix for prefab not having a 1,1,1 scale
            view.name = "Caption" + DataContext.CurrentPanelId + "_" + currentCaption.Text;
			return view;
		}
	}
}
