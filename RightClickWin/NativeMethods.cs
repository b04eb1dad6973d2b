/*
 * Wraps the Win32 SendInput call to produce mouse input from pixel coordinates. Each public method
 * builds a two-entry Input array. The first entry is an absolute move to the scaled position. The
 * second is a button down or up entry, added only when the requested button state differs from the
 * state remembered in a static field from the previous call. Left and right buttons keep separate
 * states, so repeated calls with the same flag only move the pointer. A zero return from SendInput
 * becomes a Win32Exception carrying the last error.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace RightClickWin
{
    // Struct defining a mouse input event
    [StructLayout( LayoutKind.Sequential )]
    internal struct MouseInput
    {
        public int X;
        public int Y;
        public uint MouseData;
        public uint Flags;
        public uint Time;
        public IntPtr ExtraInfo;
    }

    // Actual Input structure definition
    [StructLayout( LayoutKind.Sequential )]
    internal struct Input
    {
        /// <summary>
        /// Set to InputMouse (zero) to select the mouse form of the native INPUT structure.
        /// </summary>
        public int Type;
        public MouseInput MouseInput;
    }

    // Defines all native methods used in the project
    /// <summary>
    /// A class of native methods.
    /// </summary>
    public static class NativeMethods
    {
        // Constants from Winuser.h header file
        public const int InputMouse = 0;
 
        public const int MouseEventMove = 0x0001;
        public const int MouseEventLeftDown = 0x0002;
     
        public const int MouseEventLeftUp = 0x0004;
        public const int MouseEventRightDown = 0x0008;
        public const int MouseEventRightUp = 0x0010;
     
        public const int MouseEventAbsolute = 0x8000;


        // Imports the SendInput method from the user32.dll
        [DllImport( "user32.dll", SetLastError = true )]
        private static extern uint SendInput( uint numInputs,[In] Input[] inputs, int size );

        /// <summary>
        /// Left-button state sent by the previous call; it starts false, so the first call with
        /// leftDown true produces a down event.
        /// </summary>
        private static bool lastLeftDown;

        // Methods

        public static void SendMouseInput( int positionX, int positionY, int maxX, int maxY, bool leftDown )
        {
            if ( positionX > Int32.MaxValue )
                throw new ArgumentOutOfRangeException( "positionX" );

            if ( positionY > Int32.MaxValue )
                throw new ArgumentOutOfRangeException( "positionY" );

            var inputStructure = new Input[2];
            inputStructure[0].Type = InputMouse;
            // Absolute coordinates are normalized to 0..65535 across the given range, e.g.
            // positionX 960 with maxX 1920 gives 960*65535/1920 = 32767 after integer division; a
            // maxX or maxY of zero throws DivideByZeroException.
            inputStructure[0].MouseInput.X = ( positionX * 65535 ) / maxX;
            inputStructure[0].MouseInput.Y = ( positionY * 65535 ) / maxY;
            inputStructure[0].MouseInput.Flags = (uint)(MouseEventAbsolute | MouseEventMove);

            // Only a change of state fills the second slot; when the state is unchanged it stays a
            // default zeroed structure with no flags.
            if ( !lastLeftDown && leftDown )
            {
                inputStructure[1] = new Input();
                inputStructure[1].Type = InputMouse;
                inputStructure[1].MouseInput.Flags = MouseEventLeftDown;
            }
            else if ( lastLeftDown && !leftDown )
            {
                inputStructure[1] = new Input();
                inputStructure[1].Type = InputMouse;
                inputStructure[1].MouseInput.Flags = MouseEventLeftUp;
            }
            // Stored before sending, so the remembered state changes even if SendInput then fails
            // and throws.
            lastLeftDown = leftDown;

            // The size passed is that of one Input element, since SendInput takes the per-entry
            // size rather than the array length in bytes.
            var result = SendInput( 2, inputStructure, Marshal.SizeOf( inputStructure[0] ) );
            if ( result == 0 )
                throw new Win32Exception( Marshal.GetLastWin32Error() );
        }
        /// <summary>
        /// Right-button counterpart of lastLeftDown, read and updated only by
        /// SendMouseInput_RightDown.
        /// </summary>
        static bool lastRightDown;
        public static void SendMouseInput_RightDown( int positionX, int positionY, int maxX, int maxY, bool rightDown )
        {
            if ( positionX > Int32.MaxValue )
                throw new ArgumentOutOfRangeException( "positionX" );

            if ( positionY > Int32.MaxValue )
                throw new ArgumentOutOfRangeException( "positionY" );

            var inputStructure = new Input[2];
            inputStructure[0].Type = InputMouse;
            inputStructure[0].MouseInput.X = ( positionX * 65535 ) / maxX;
            inputStructure[0].MouseInput.Y = ( positionY * 65535 ) / maxY;
            inputStructure[0].MouseInput.Flags = (uint)(MouseEventAbsolute | MouseEventMove);

            if ( !lastRightDown && rightDown )
            {
                inputStructure[1] = new Input();
                inputStructure[1].Type = InputMouse;

                inputStructure[1].MouseInput.Flags = MouseEventRightDown;
            }

            else if ( lastRightDown && !rightDown )
            {
                inputStructure[1] = new Input();
                inputStructure[1].Type = InputMouse;

                inputStructure[1].MouseInput.Flags = MouseEventRightUp;

            }


            lastRightDown = rightDown;



            var result = SendInput( 2, inputStructure, Marshal.SizeOf( inputStructure[0] ) );
            if ( result == 0 )
                throw new Win32Exception( Marshal.GetLastWin32Error() );
        }
    }

    
   
}
