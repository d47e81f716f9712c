// The wake-up scene through the host: finger grabbing, face rubbing and the rattle each fill their bar,
// and with all three done the win loads Level_Scene.
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class WakeUpTests
    {
        /// <summary>
        /// Reports whether the object's BoxCollider is enabled; it is used to check that the task's
        /// inputs are locked.
        /// </summary>
        static bool On(string name) { return Play.Obj(name).GetComponent<BoxCollider>().enabled; }

        [Fact]
        public void ThreeTasksFillTheirBarsThenTheWinLoadsLevelScene()
        {
            Play.Boot("WakeUp");
            // At 6.5 seconds, time_to_wake_up has been logged but get_up_my_dear has not.
            Play.Do("wait 6.5", "tap finger_grabbing");
            Assert.True(Play.Printed("Vocal plays time_to_wake_up"));
            Assert.False(Play.Printed("get_up_my_dear"));
            // A second tap and a 2.5 second hold on l_hand fill the finger bar to 0.1. A further
            // 11 second hold and a 9 second wait fill it to 1.
            Play.Do("wait 0.6", "tap finger_grabbing", "hold l_hand 2.5");
            Assert.Equal(0.1f, Play.CutOff("finger_grabbing_progress"), 4);
            Play.Do("hold l_hand 11", "wait 9");
            Assert.Equal(1f, Play.CutOff("finger_grabbing_progress"), 4);
            // Once the bar is full, all four colliders are off, so the finger task takes no more
            // input.
            Assert.False(On("finger_grabbing") || On("l_hand") || On("r_hand") || On("smile"));
            // Two 30-step rubs fill the smile bar to 0.2. Four more rubs, each after 2.3 seconds,
            // and a 1 second wait fill it to 1.
            Play.Do("wait 1", "tap smile", "wait 1", "rub face_rub_hand face 30", "rub face_rub_hand face 30");
            Assert.Equal(0.2f, Play.CutOff("smile_progress"), 4);
            for (int i = 0; i < 4; i++) Play.Do("wait 2.3", "rub face_rub_hand face 30");
            Play.Do("wait 1");
            Assert.Equal(1f, Play.CutOff("smile_progress"), 4);
            // One drag of the toy to toy_pos fills its bar to 1. By then baby_smile has been
            // logged three times.
            Play.Do("tap toy_lookat", "rub \"junjuna toy\" toy_pos 780 0.2");
            Assert.Equal(1f, Play.CutOff("toy_lookat_progress"), 4);
            Assert.Equal(3, Play.Log.Count(l => l.Contains("Vocal plays baby_smile")));
            // Four seconds after the third task, the win's load of Level_Scene appears in the log.
            Play.Do("wait 4");
            Assert.True(Play.Printed("[scene] Level_Scene (2) loads"));
        }
    }
}
