/*
 * Hosts a single on-screen keyboard window and places it next to the element that requested it. A
 * Start method stores the source element, keyboard type and direction in static fields, builds a
 * new DialogFullKeyboard from them, and then calls ShowKeyboard. ShowKeyboard sets the owner,
 * positions the window through SetDirction, and shows it. EndKeyboradHelper closes the window.
 * Because all of this state is static, ShowKeyboard and SetDirction depend on
 * InitKeyboardConfiguration having created the window and on the stored source element.
 */
using EldeNia.UIL.UI.Dialog;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;

namespace EldeNia.UIL.Custom
{
    public static class KeyboardUtils
    {
        /// <summary>
        /// 키보드 설정
        /// </summary>
        public enum EnumConfiguration
        {
            FullKeyboard = 1,
            DigitKeyborder = 2
        }

        /// <summary>
        /// 키보드 방향 설정
        /// </summary>
        public enum EnumDirection
        {
            Left = 1,
            Top = 2,
            Right = 3,
            Bottom = 4
        }

        /// <summary>
        /// These fields are written by the Start methods and read by InitKeyboardConfiguration,
        /// ShowKeyboard and SetDirction, so they describe whichever request came last.
        /// </summary>
        private static EnumConfiguration currentConfiguration;
        private static EnumDirection currentDirection;
        private static UIElement currentElementSource = null;

        /// <summary>
        /// This flag is set just before Show and cleared just before Close. It is public so that
        /// other code can check it.
        /// </summary>
        public static bool isKeyboardOpen = false;
        /// <summary>
        /// The one keyboard window that ShowKeyboard, SetDirction and EndKeyboradHelper act on. It
        /// stays null until InitKeyboardConfiguration runs.
        /// </summary>
        private static Window keyboradWindow = null;

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        ///  키보드 초기화 설정
        /// </summary>
        public static Window InitKeyboardConfiguration()
        {
            // Each call replaces the stored window with a new dialog built from the current static
            // source and configuration, so those fields must be set first.
            keyboradWindow = new DialogFullKeyboard(currentElementSource, currentConfiguration);
            return keyboradWindow;
        }

        /// <summary>
        /// 가상 키보드 사용할최상위 엘리먼드 중 하나를 null 을 전삲하여           
        /// </summary>
        /// <param name="uiElement">호출 할엘리먼드</param>
        /// <param name="enumConfiguration">가상 키보드 타입</param>
        /// <param name="enumDirection">위치</param>
        /// <param name="isFullWidth">가로 전체 보기</param>
        /// <param name="isFullHeight">세로 전체 보기</param>
        /// <param name="topExcursion">위치 조절 세로</param>
        /// <param name="leftExcursion">위치 조절 가로</param>
        public static void StartKeyboardHelper(UIElement uiElement, EnumConfiguration enumConfiguration = EnumConfiguration.FullKeyboard, EnumDirection enumDirection = EnumDirection.Bottom, bool isFullWidth = false, bool isFullHeight = false, double topExcursion = 0.0, double leftExcursion = 0.0, bool inParentCenter = false)
        {

            // The order matters: the fields must be set before InitKeyboardConfiguration builds
            // the dialog, and the dialog must exist before ShowKeyboard sets its Owner.
            currentElementSource = uiElement;
            currentConfiguration = enumConfiguration;
            currentDirection = enumDirection;
            InitKeyboardConfiguration();
            ShowKeyboard(currentDirection, topExcursion, leftExcursion, inParentCenter, isFullWidth, isFullHeight);
        }

        /// <summary>
        /// 디지털키보드를 실행
        /// </summary>
        /// <param name="uiElement">호출 할엘리먼드</param>
        /// <param name="enumConfiguration">가상 키보드 타입</param>
        /// <param name="enumDirection">위치</param>
        /// <param name="isFullWidth">가로 전체 보기</param>
        /// <param name="isFullHeight">세로 전체 보기</param>
        /// <param name="topExcursion">위치 조절 세로</param>
        /// <param name="leftExcursion">위치 조절 가로</param>
        public static void StartKeyboardHelperDigitKey(UIElement uiElement, EnumConfiguration enumConfiguration = EnumConfiguration.DigitKeyborder, EnumDirection enumDirection = EnumDirection.Bottom, bool isFullWidth = false, bool isFullHeight = false, double topExcursion = 0.0, double leftExcursion = 0.0, bool inParentCenter = false)
        {

            // Same sequence as StartKeyboardHelper; only the default keyboard type differs.
            currentElementSource = uiElement;
            currentConfiguration = enumConfiguration;
            currentDirection = enumDirection;
            InitKeyboardConfiguration();

            ShowKeyboard(currentDirection, topExcursion, leftExcursion, inParentCenter, isFullWidth, isFullHeight);
        }


        /// <summary>
        /// 가상키보드 보기
        /// </summary>
        /// <param name="topExcursion">탑 위치</param>
        /// <param name="leftExcursion">레프트 위치</param>
        public static void ShowKeyboard(EnumDirection enumDirection = EnumDirection.Bottom, double topExcursion = 0.0, double leftExcursion = 0.0, bool inParentCenter = false, bool isFullWidth = false, bool isFullHeight = false)
        {
            // If the source is itself a Window, the keyboard is owned by it and placed around its
            // edges. Otherwise the main window becomes the owner and the keyboard is placed
            // relative to the element.
            Window parentWindow = (currentElementSource as Window);
            if (parentWindow != null)
            {
                keyboradWindow.Owner = parentWindow;
                
                SetDirction(parentWindow, enumDirection, topExcursion, leftExcursion, inParentCenter, isFullWidth, isFullHeight);
            }
            else
            {
                // On this path the size flags are not forwarded, and the null-parent branch of
                // SetDirction sets a fixed 670x300 size instead.
                keyboradWindow.Owner = Application.Current.MainWindow;
                if (inParentCenter)
                    keyboradWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                else
                    SetDirction(parentWindow, enumDirection, topExcursion, leftExcursion);
            }

            // The window must have been created by InitKeyboardConfiguration. A closed WPF Window
            // cannot be shown again, so reopening goes through a Start method, which builds a new
            // window.
            isKeyboardOpen = true;
            keyboradWindow.Show();
        }


        /// <summary>
        /// 가상키보드 방향지시하기
        /// </summary>
        /// <param name="parent">윈도우</param>
        /// <param name="enumDirection">방향</param>
        /// <param name="topExcursion">방향</param>
        /// <param name="leftExcursion">방향</param>
        /// <param name="inParentCenter">방향</param>
        /// <param name="isFullWidth">방향</param>
        /// <param name="isFullHeight">방향</param>
        private static void SetDirction(Window parent, EnumDirection enumDirection = EnumDirection.Bottom, double topExcursion = 0.0, double leftExcursion = 0.0, bool inParentCenter = false, bool isFullWidth = false, bool isFullHeight = false)
        {
            if (parent == null)
            {              
                // A null parent means the source is an element rather than a Window, so a fixed
                // keyboard size is used.
                keyboradWindow.Width = 670;
                keyboradWindow.Height = 300;
                Visual elementVisual = currentElementSource;
                double left = 0.0;
                double top = 0.0;
                FrameworkElement currentFrameWorkElement = currentElementSource as FrameworkElement;
                // An element that is not a FrameworkElement has no ActualHeight to place the
                // keyboard below, so the keyboard falls back to centring on its owner.
                if (currentFrameWorkElement == null)
                {
                    keyboradWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
                else
                {                                              
                    Window mainWidow = Window.GetWindow(Application.Current.MainWindow);
                    // This gives the element's top-left corner in the main window's coordinates.
                    var relativePosition = elementVisual.TransformToAncestor(mainWidow).Transform(new Point(0, 0));
                    // Example: with main window Left 100, not maximised, and the element at X 200,
                    // left is |100-10+200| = 290. When isMaxState is true, a fixed -20 is used
                    // instead of the window's Left.
                    left = Math.Abs((App.MainWindow.isMaxState? -20 : App.MainWindow.Left-10 )+relativePosition.X + leftExcursion);
                    // Adding ActualHeight puts the keyboard just below the element. Example: main
                    // window Top 50, element Y 300, height 30 gives top 380.
                    top = Math.Abs((App.MainWindow.isMaxState? -10 :App.MainWindow.Top)+relativePosition.Y + currentFrameWorkElement.ActualHeight + topExcursion);
                    keyboradWindow.Left = left;
                    keyboradWindow.Top = top;

                }
            }
            else
            {
                // The full-width flag sets a fixed width of 670 rather than the parent's width.
                if (isFullWidth)
                    keyboradWindow.Width = 670;
                if (isFullHeight)
                {
                    // The parent's Height is copied only when the parent's Width is over 200.
                    if (parent.Width > 200)
                        keyboradWindow.Height = parent.Height;
                }
                // Centring returns before the position code, so any size changes made above still
                // apply.
                if (inParentCenter)
                {
                    keyboradWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    return;
                }
                double left = 0.0;
                double top = 0.0;
          

                switch (enumDirection)
                {
                    case EnumDirection.Top:
                        {
                            left = Math.Abs(parent.Left + leftExcursion);
                            // This offsets by the keyboard's height, so the keyboard sits directly
                            // above the parent. Math.Abs mirrors any negative
                            // position, for example -50 becomes 50, rather than clamping it.
                            top = Math.Abs(parent.Top - keyboradWindow.Height + topExcursion);
                            break;
                        }

                    case EnumDirection.Left:
                        {
                            // The keyboard's width is subtracted so that it sits to the left of
                            // the parent. Example: parent Left 100 and width 670 give |−570| =
                            // 570.
                            left = Math.Abs(parent.Left - keyboradWindow.Width + leftExcursion);
                            top = Math.Abs(parent.Top + topExcursion);
                            break;
                        }

                    case EnumDirection.Right:
                        {
                            // The keyboard starts at the parent's right edge: for example, Left
                            // 100 plus Width 400 gives 500.
                            left = Math.Abs(parent.Left + parent.Width + leftExcursion);
                            top = Math.Abs(parent.Top + topExcursion);
                            break;
                        }
                    default:
                        {
                            // Bottom and any other value place the keyboard under the parent: for
                            // example, Top 100 plus Height 300 gives 400.
                            left = Math.Abs(parent.Left + leftExcursion);
                            top = Math.Abs(parent.Top + parent.Height + topExcursion);
                            break;
                        }
                }

                keyboradWindow.Left = left;
                keyboradWindow.Top = top;
            }
        }

        /// <summary>
        /// 가상 키보드 숨기기
        /// </summary>
        public static void EndKeyboradHelper()
        {
            // Does nothing if no keyboard has been created. The field is not cleared after
            // closing.
            if (keyboradWindow != null)
            {
                isKeyboardOpen = false;
                keyboradWindow.Close();
            }
        }
    }
}
