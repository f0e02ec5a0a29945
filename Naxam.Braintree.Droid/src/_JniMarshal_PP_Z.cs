/*
 * JNI callback shape taking only env and class pointers; returns a bool.
 */
using System;

internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
