// Stand-in for Java.Interop's peer glue (JniPeerMembers, JniType, JniObjectReference, JniArgumentValue): there is no
// Java VM here, so every call through it does nothing and returns the default value.
using System;

namespace Java.Interop
{
    public interface IJavaPeerable { }

    public struct JniObjectReference : IDisposable
    {
        public IntPtr Handle { get; }
        /// <summary>Callers scope a returned reference with using; with no VM there is nothing to release.</summary>
        public void Dispose() { }
    }

    public sealed class JniType
    {
        public JniType(string name) { Name = name; }
        public string Name { get; }
        public JniObjectReference PeerReference => default;
    }

    /// <summary>One JNI call argument (a jvalue): a primitive or an object handle, in 8 bytes.</summary>
    public struct JniArgumentValue
    {
        readonly long bits;
        public JniArgumentValue(IntPtr value) { bits = (long)value; }
        public JniArgumentValue(int value) { bits = value; }
        public JniArgumentValue(bool value) { bits = value ? 1 : 0; }
        public JniArgumentValue(long value) { bits = value; }
        public JniArgumentValue(float value) { bits = BitConverter.SingleToInt32Bits(value); }
        public JniArgumentValue(double value) { bits = BitConverter.DoubleToInt64Bits(value); }
        public JniArgumentValue(sbyte value) { bits = value; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods();
            StaticMethods = new JniStaticMethods();
            StaticFields = new JniStaticFields();
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }

        public sealed unsafe class JniInstanceMethods
        {
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => default;
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }
            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
            public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
            public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
        }

        public sealed unsafe class JniStaticMethods
        {
            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => default;
            public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => false;
            public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => 0;
            public float InvokeSingleMethod(string encodedMember, JniArgumentValue* parameters) => 0;
            public double InvokeDoubleMethod(string encodedMember, JniArgumentValue* parameters) => 0;
        }

        public sealed class JniStaticFields
        {
            public JniObjectReference GetObjectValue(string encodedMember) => default;
        }
    }
}
