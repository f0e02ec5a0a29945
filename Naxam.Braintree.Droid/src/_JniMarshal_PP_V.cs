/*
 * JNI callback shape taking only env and class pointers; returns nothing.
 */
using System;

internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
