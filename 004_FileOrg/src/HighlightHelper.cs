/*
 * Walks a queue of UI objects, drawing attention to the head one and then guiding the mouse cursor
 * onto it. BeginHighlightQueue drops HighlightTarget marker entries from the front. For the first
 * other object, it saves the font and text colour, hooks MouseMove and Click, and starts a timer.
 * TestButtonTimerEvent first blinks the object red and bold, then steps the cursor toward it and
 * sends a left click once close. A MouseMove on the object stops the timer, restores its look,
 * removes it and restarts the walk on the rest. All state is static, so a new call replaces the
 * state of any queue in progress.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Reflection;
using System.Runtime.InteropServices;

public static class HighlightHelper
{
    /// <summary>
    /// マウスイベントを発生させるimport層
    /// </summary>
    /// <param name="dwFlags"></param>
    /// <param name="dx"></param>
    /// <param name="dy"></param>
    /// <param name="cButtons"></param>
    /// <param name="dwExtraInfo"></param>
    [DllImport("user32.dll", EntryPoint = "mouse_event", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
    public static extern void mouse_event(uint dwFlags, int dx, int dy, uint cButtons, UIntPtr dwExtraInfo);
    //特定の対象を飛ばして次へ進めるか否か
    public static bool IsReady = false;
    //targets = 判定に用いるもの。
    public static List<object> targets = new List<object>();
    //マウスの目的地に辿り着いているか
    private static bool is_target_here = true;
    //点滅中か否か
    private static bool is_mouse_moving;
    //testMouseTimer = テスト用の時にマウスを実際に動かすのに用いるタイマー
    private static Timer test_mouse_timer;
    //original_font = 元々のフォント
    private static Font original_font = null;
    //select_font = 選択中のフォント
    private static Font selected_font = null;
    //unselect_color_temp = 停止中に使うオブジェクトの色を一時的に収納する。
    private static object unselect_color_temp = null;
    //点滅の残り回数
    private static int is_reach_required_count;
    //目的地ではない物に来ることにより、ready_mouse_move_countを1減らす速さを遅くするための変数
    private static int ready_mouse_move_count_lapse = 3;
    /// <summary>
    /// リストの先頭の対象を強調し、マウスをその上へ動かす
    /// </summary>
    /// <param name="check_list">毎回変わるcheck_listに放り込まれたオブジェクトとattributeを比較する。</param>
    public static void BeginHighlightQueue(List<object> check_list)
    {
        // An empty queue ends the walk here with nothing started.
        if (check_list.Count > 0)
        {
            HighlightTarget lv_button;
            try
            {
                //BeginHighlightQueue()に来る値は毎回入れ替わるので対象の値をチェック
                lv_button = check_list[0] as HighlightTarget;
                // Marker entries are never highlighted: each is removed and the walk recurses onto
                // the rest. The exception is the first looked-up name while IsReady is false,
                // which stays at the head after a 20 ms pause and ends this call.
                if (lv_button != null)
                {
                    string lv_text;
                    if ((lv_text = lv_button.TargetName) != null)
                    {
                        if (lv_text == StringLookup.Get(-259591000))
                        {
                            if (IsReady)
                            {
                                //目的の動きに来るまでは次の対象へ進める。
                                check_list.RemoveAt(0);
                                BeginHighlightQueue(check_list);
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(20);
                            }
                            return;
                        }
                        else if (lv_text == StringLookup.Get(-259615232))
                        {
                            check_list.RemoveAt(0);
                            BeginHighlightQueue(check_list);
                            return;
                        }
                    }
                    check_list.RemoveAt(0);
                    BeginHighlightQueue(check_list);
                    return;
                }
            }
            catch (System.Exception e)
            {
            }
            //マウスがボタン上に来たときの処理
            is_target_here = true;
            // The previous timer is disposed before a new one is made, so its Tick handler cannot
            // keep driving the old target.
            if (test_mouse_timer != null)
            {
                test_mouse_timer.Dispose();
            }
            test_mouse_timer = new Timer();
            test_mouse_timer.Interval = 5;
            test_mouse_timer.Tick += new EventHandler(TestButtonTimerEvent);
            //リストを記録していく。
            targets = check_list;

            var lv_drc = targets[0];
                
            //測定用def
            is_reach_required_count = 45;

            //マウス反応フラグ　入
            is_mouse_moving = true;

            //マウスイベントを登録する。
            check_list[0].GetType().GetEvent("MouseMove").AddEventHandler(check_list[0], new MouseEventHandler(EventGetJunk));
            // Handlers are attached by reflection, so any object with MouseMove and Click events
            // works. The delegate type picks which EventGetJunk overload is bound, and the Click
            // overload does nothing.
            check_list[0].GetType().GetEvent("Click").AddEventHandler(check_list[0], new EventHandler(EventGetJunk));

            //測定対象のフォントを取得し保存
            PropertyInfo lv_propertyInfo = check_list[0].GetType().GetProperty("Font");
            //検索中のフォント
            Font lv_fontinfo = lv_propertyInfo.GetValue(check_list[0], null) as Font;

            //測定対象の前景色を取得し保存
            var lv_temp_save = check_list[0].GetType().GetProperty("ForeColor").GetValue(check_list[0], null);
            //未検索中の色
            unselect_color_temp = lv_temp_save;

            //指定されたフォントファミリーと、同じ大きさの太字フォントで宣言(選択中)
            Font lv_newfontinfo = new Font(lv_fontinfo.FontFamily, lv_fontinfo.Size * ((float)1.0), FontStyle.Bold);

            //保存したフォントを検索が終わったときに呼び戻すためにフィールドに保存
            original_font = lv_fontinfo;
            // A bold copy at the same size, since the factor is 1.0. Together with original_font
            // and unselect_color_temp, it lets the timer swap between the highlighted and normal
            // looks.
            selected_font = lv_newfontinfo;

            // From here TestButtonTimerEvent drives the target until the MouseMove handler stops
            // the timer.
            test_mouse_timer.Start();
        }
    }
    //空白のメソッド
    private static void EventGetJunk(object o, EventArgs e)
    {

    }
    //マウスが対象の上に来た時に関するメソッド
    private static void EventGetJunk(object o, MouseEventArgs e)
    {
        // Guards against an empty queue. Otherwise the head is restored to its saved colour and
        // font before it is removed.
        if (targets.Count > 0)
        {    //マウスイベントにより実行される型・色を処理するイベントを停止
            test_mouse_timer.Stop();
            //呼び戻しを行うための型・色
            PropertyInfo lv_pinfo = targets[0].GetType().GetProperty("Font");
            //テスト前の色を取り出す
            targets[0].GetType().GetProperty("ForeColor").SetValue(targets[0], unselect_color_temp, null);
            //テスト前の型を取り出す
            lv_pinfo.SetValue(targets[0], original_font, null);

            // Removing with a new delegate works because delegates compare equal when their target
            // and method match.
            targets[0].GetType().GetEvent("MouseMove").RemoveEventHandler(targets[0], new MouseEventHandler(EventGetJunk));
            // targets is the caller's list itself, so this removal is seen by whoever passed it
            // in.
            targets.RemoveAt(0);
            //次の対象の処理を開始するメソッドを実行
            BeginHighlightQueue(targets);
        }
    }
    //テストのタイマーの動きを制御するメソッド
    private static void TestButtonTimerEvent(object o, EventArgs e)
    {
        //マウス反応フラグ
        if (is_mouse_moving)
        {
            //required_motion_countが10の倍数の時
            if (is_reach_required_count % 10 == 0)
            {
                //強調色　赤
                if (targets[0].GetType() == typeof(ListView))
                {
                    // A ListView is marked by its background instead of its text colour; other
                    // objects get red text.
                    targets[0].GetType().GetProperty("BackColor").SetValue(targets[0], Color.FromArgb(255, 0, 0), null);
                }
                else
                {
                    targets[0].GetType().GetProperty("ForeColor").SetValue(targets[0], Color.FromArgb(255, 0, 0), null);
                }
                //判定中の書式
                targets[0].GetType().GetProperty("Font").SetValue(targets[0], selected_font, null);
                // ready_mouse_move_count_lapse holds each multiple of ten for extra ticks. From 45
                // the count falls one per tick to 40, stays red for four ticks while the lapse
                // runs 3, 2, 1, 0, then drops to 39. The same happens at 30, 20 and 10, so the
                // blink lasts 57 ticks before the count reaches 0.
                if (ready_mouse_move_count_lapse == 0)
                {
                    is_reach_required_count -= 1;
                }
                else
                {
                    ready_mouse_move_count_lapse -= 1;
                }

            }
            else
            {
                if (targets[0].GetType() == typeof(ListView))
                {
                    // The ListView background goes back to white rather than to a saved value.
                    targets[0].GetType().GetProperty("BackColor").SetValue(targets[0], Color.FromArgb(255, 255, 255), null);
                }
                else
                {
                    targets[0].GetType().GetProperty("ForeColor").SetValue(targets[0], unselect_color_temp, null);
                }
                //元の書式
                targets[0].GetType().GetProperty("Font").SetValue(targets[0], original_font, null);
                is_reach_required_count -= 1;
                // Reset on every normal tick so the next multiple of ten again holds for four
                // ticks.
                ready_mouse_move_count_lapse = 3;
            }

            // After the last tick, the text colour and font are restored and later ticks move the
            // cursor instead.
            if (is_reach_required_count == 0)
            {
                is_mouse_moving = false;
                targets[0].GetType().GetProperty("ForeColor").SetValue(targets[0], unselect_color_temp, null);
                targets[0].GetType().GetProperty("Font").SetValue(targets[0], original_font, null);
                ready_mouse_move_count_lapse = 3;
            }
        }
        else
        {
            // The target point starts at 0,0 and keeps that value when a drop-down item's name
            // matches none of the three looked-up names.
            int button_Y = 0;
            int button_X = 0;
            //決められたボタンの上にマウスがあるかを判定。
            System.Drawing.Point test_Mouse_Point = Cursor.Position;
            //判定中のコンボボックスを検索用フィールド型に宣言
            ToolStripDropDownItem hit_ComboBox = targets[0] as ToolStripDropDownItem;
            //返却用の座標を指定・コンボボックスの座標を取得
            if (hit_ComboBox != null)
            {
                string lv_text;
                if ((lv_text = hit_ComboBox.Name) != null)
                {
                    if (lv_text == StringLookup.Get(-259600307))
                    {
                        // Drop-down items get fixed offsets from the main form's client origin on
                        // screen. For example, an origin of (300,200) gives (365,252).
                        Point lv_pintest = Program.mainForm.PointToScreen(new System.Drawing.Point(0, 0));
                        button_X = lv_pintest.X + 65;
                        Point lv_pintest2 = Program.mainForm.PointToScreen(new System.Drawing.Point(0, 0));
                        button_Y = lv_pintest2.Y + 52;
                    }
                    else if (lv_text == StringLookup.Get(-259600362))
                    {
                        Point lv_pintest = Program.mainForm.PointToScreen(new System.Drawing.Point(0, 0));
                        button_X = lv_pintest.X + 17;
                        Point lv_pintest2 = Program.mainForm.PointToScreen(new System.Drawing.Point(0, 0));
                        button_Y = lv_pintest2.Y + 8;
                    }
                    else if (lv_text == StringLookup.Get(-259600257))
                    {
                        Point lv_pintest = Program.mainForm.PointToScreen(new System.Drawing.Point(0, 0));
                        button_X = lv_pintest.X + 68;
                        Point lv_pintest2 = Program.mainForm.PointToScreen(new System.Drawing.Point(0, 0));
                        button_Y = lv_pintest2.Y + 30;
                    }
                }
            }
            else
            {
                //検索対象の型のウィンドウ座標を取得
                int lv_width = Convert.ToInt32(targets[0].GetType().GetProperty("Width").GetValue(targets[0], null));
                // Other objects are aimed at their centre: a control at screen (100,200) that is
                // 80×30 gives (140,215). Width, Height and PointToScreen are read by reflection,
                // so the object must have all three.
                int lv_height = Convert.ToInt32(targets[0].GetType().GetProperty("Height").GetValue(targets[0], null));
                //座標を引用
                var lv_cal = targets[0].GetType().GetMethod("PointToScreen").Invoke(targets[0], new object[] { new Point(0, 0) });
                button_X = ((System.Drawing.Point)lv_cal).X + lv_width / 2;
                button_Y = ((System.Drawing.Point)lv_cal).Y + lv_height / 2;
            }
            //対象の当たり判定範囲を設定
            if (Math.Abs(test_Mouse_Point.X - button_X) >= 3)
            {
                // Moves the cursor at most 3 px per axis per tick toward the target: left by
                // default, right if the cursor is left of it. Each axis stops once it is within 2
                // px, so it never overshoots.
                test_Mouse_Point = new Point(Cursor.Position.X - 3, Cursor.Position.Y);
                //横判定誤差修正
                if (test_Mouse_Point.X < button_X)
                {
                    test_Mouse_Point = new Point(Cursor.Position.X + 3, Cursor.Position.Y);
                }
            }
            if (Math.Abs(test_Mouse_Point.Y - button_Y) >= 3)
            {
                if (test_Mouse_Point.Y > button_Y)
                {
                    test_Mouse_Point = new Point(test_Mouse_Point.X, Cursor.Position.Y - 3);
                }
                else if (test_Mouse_Point.Y < button_Y)
                {
                    test_Mouse_Point = new Point(test_Mouse_Point.X, Cursor.Position.Y + 3);
                }
            }
            //マウスが予め登録された座標に来たら
            Cursor.Position = test_Mouse_Point;
            if (Math.Abs(test_Mouse_Point.X - button_X) < 3 && Math.Abs(test_Mouse_Point.Y - button_Y) < 3)
            {
                // 0x0002 and 0x0004 are the Win32 left-button down and up flags. Without the move
                // flag, dx and dy are ignored, so the click lands where the cursor now is. It
                // repeats on each tick for as long as the timer runs.
                mouse_event(0x0002 | 0X0004, button_X, button_Y, 0, UIntPtr.Zero);
            }
        }
    }
    /// <summary>
    /// 先頭の対象を除き、次の対象の処理を開始するメソッド
    /// </summary>
    public static void DequeueTarget()
    {
        // Any error, such as an empty queue making targets[0] throw, is swallowed and nothing
        // further happens.
        try
        {
            //先頭の対象を削除
            targets[0].GetType().GetEvent("MouseMove").RemoveEventHandler(targets[0], new MouseEventHandler(EventGetJunk));
            targets.RemoveAt(0);
            //次の対象の処理を開始するメソッドを再開
            BeginHighlightQueue(targets);
        }
        catch (System.Exception e)
        {
        }
    }

    /// <summary>
    /// Marker placed in the queue instead of a control. BeginHighlightQueue reads TargetName to
    /// decide whether to skip it or wait.
    /// </summary>
    public sealed class HighlightTarget
    {
        public string TargetKind;
        public string TargetName;
        public HighlightTarget(string name, string kind)
        {
            TargetName = name;
            TargetKind = kind;
        }
    }
}
