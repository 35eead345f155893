/*
 * Checks vector subtraction, normalization, point transformation, matrix multiplication and
 * degree-to-radian conversion against hand-worked values. Vectors are built through the library
 * constructor and read back as three consecutive floats. Matrices are written directly as sixteen
 * floats, so the tests depend on that memory layout.
 */
using SyntopiaCore.Math;
using Xunit;

public unsafe class MathTests {
    static Vector3 Vector(float x, float y, float z) {
        Vector3 v;
        Module1.ConstructVector3(&v, x, y, z);
        return v;
    }

    /// <summary>
    /// Treats the vector as a float array; AssertVector only uses indexes 0 to 2.
    /// </summary>
    static float At(Vector3* v, int i) => ((float*)v)[i];

    static void AssertVector(Vector3* v, float x, float y, float z) {
        Assert.Equal(x, At(v, 0), 5);
        Assert.Equal(y, At(v, 1), 5);
        Assert.Equal(z, At(v, 2), 5);
    }

    static Matrix4 Identity() {
        Matrix4 m = default;
        // Stepping by 5 gives i = 0, 5, 10, 15, the diagonal of a 4x4 float block, which makes the
        // identity.
        for (int i = 0; i < 16; i += 5) ((float*)&m)[i] = 1f;
        return m;
    }

    [Fact]
    public void VectorAndMatrixMathGivesTheWorkedOutResults() {
        Vector3 a = Vector(3, 5, 1), b = Vector(1, 2, 4), difference;
        // The result goes in the middle argument: (3,5,1) minus (1,2,4) gives (2,3,-3).
        Module1.SubtractVectors(&a, &difference, &b);
        AssertVector(&difference, 2, 3, -3);

        Vector3 v = Vector(3, 0, 4), unit;
        // (3,0,4) has length 5, so dividing gives (0.6,0,0.8).
        Module1.Normalized(&v, &unit);
        AssertVector(&unit, 0.6f, 0, 0.8f);
        Vector3 zero = Vector(0, 0, 0), nan;
        // A zero vector has length 0, and the expected result is NaN rather than an exception.
        Module1.Normalized(&zero, &nan);
        Assert.True(float.IsNaN(At(&nan, 0)));

        // Float 12 set below holds the x translation, so moving (1,2,3) by 5 gives (6,2,3).
        Matrix4 shift = Identity();
        ((float*)&shift)[12] = 5;
        Vector3 p = Vector(1, 2, 3), moved;
        Module1.TransformVector(&shift, &moved, &p);
        AssertVector(&moved, 6, 2, 3);

        // Column-major: a scale by 2 on x after the shift doubles the x offset too.
        Matrix4 scale = Identity(), product, same;
        ((float*)&scale)[0] = 2;
        Module1.MultiplyMatrices(&scale, &product, &shift);
        Module1.TransformVector(&product, &moved, &p);
        AssertVector(&moved, 12, 2, 3);
        Matrix4 identity = Identity();
        // Multiplying by the identity must leave all sixteen elements exactly unchanged.
        Module1.MultiplyMatrices(&identity, &same, &product);
        for (int i = 0; i < 16; i++) Assert.Equal(((float*)&product)[i], ((float*)&same)[i]);

        // 90 degrees is half of pi, compared to nine decimal places.
        Assert.Equal(1.570796325, Module1.DegreesToRadians(90), 9);
        Assert.Equal(3.14159265, Module1.DegreesToRadians(180), 9);
    }
}
