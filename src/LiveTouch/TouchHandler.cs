/*
 * Pairs a touched scene-box tile with a touched player slot. touchDown remembers the latest tile
 * of each container. When the latest touch is a player slot and a scene-box tile has been touched
 * before, the slot takes over that tile through scene2Player.
 */
using System;
using System.Windows;

namespace LiveTouch
{
    class TouchHandler
    {

        private int Touch1ID=0;
        private int Touch2ID=0;
        private SceneEffectElements SceneBox=null;
        private SceneEffectElements PlayerSceneEffects = null;
        private String lasttouch = "";

        public void touchDown(object sender, RoutedEventArgs e)
        {
            // sender has to be a SceneEffectElements; anything else leaves EL null and makes the
            // next line throw.
            SceneEffectElements EL = sender as SceneEffectElements;

            System.Diagnostics.Debug.WriteLine("touchDown:"+EL.elementContainer);
            if (EL.elementContainer == "SceneBox")
            {
                this.SceneBox = EL;
                lasttouch = "SceneBox";
                if (PlayerSceneEffects != null)
                {
                    PlayerSceneEffects.lastTouch = 0;
                }
            }

            if (EL.elementContainer == "PlayerSceneEffects")
            {
                PlayerSceneEffects = EL;
                lasttouch = "PlayerSceneEffects";
                if (SceneBox != null)
                {
                    SceneBox.lastTouch = 0;
                }
            }

            decideWhatToDo();

            
        }
        public void touchUp(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine((sender as SceneEffectElements).elementtyp);
            decideWhatToDo();
        }

        public void touchMove(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine((sender as SceneEffectElements).elementtyp);
            decideWhatToDo();
        }



        void sceneBox2Player()
        {
            PlayerSceneEffects.scene2Player(this.SceneBox);
        }


        private void decideWhatToDo()
        {
            if (SceneBox != null && PlayerSceneEffects != null)
            {
                if (lasttouch == "PlayerSceneEffects")
                {
                    // Touching further player slots copies the same remembered scene-box tile into
                    // each of them, until another scene-box tile is touched.
                    sceneBox2Player();
                }
            }
        }


    }
}
