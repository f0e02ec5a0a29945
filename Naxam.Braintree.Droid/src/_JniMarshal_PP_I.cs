/*
 * JNI callback shape taking only env and class pointers; returns an int.
 */
using System;

internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
