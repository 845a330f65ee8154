/*
 * Small working replacement for the parts of ProBuilder that HighlightNearestFace calls, not
 * ProBuilder itself: a flat plane made of real quad faces, with per-vertex colours. There is no
 * renderer here, so the faces and vertices are the mesh.
 */
using UnityEngine;

namespace ProBuilder2.Common
{
    public enum Axis { Up }

    public class pb_Face
    {
        internal pb_Face(int[] distinctIndices) { this.distinctIndices = distinctIndices; }

        /// <summary>The face's vertex indices, each once.</summary>
        public int[] distinctIndices { get; private set; }

        internal Material material;
    }

    public class pb_Object : Component
    {
        Color[] pendientes;

        public pb_Face[] faces { get; internal set; }

        /// <summary>Local positions.</summary>
        public Vector3[] vertices { get; internal set; }

        /// <summary>The vertex colours as RefreshColors last pushed them.</summary>
        public Color[] colors { get; private set; }

        internal void Iniciar(Vector3[] vertices, pb_Face[] faces)
        {
            this.vertices = vertices;
            this.faces = faces;
            pendientes = new Color[vertices.Length];
            for (int i = 0; i < pendientes.Length; i++) pendientes[i] = Color.white;
            colors = (Color[])pendientes.Clone();
        }

        public void SetFaceMaterial(pb_Face[] faces, Material material)
        {
            foreach (pb_Face face in faces) face.material = material;
        }

        /// <summary>Colours the face's vertices; RefreshColors pushes the change.</summary>
        public void SetFaceColor(pb_Face face, Color color)
        {
            foreach (int i in face.distinctIndices) pendientes[i] = color;
        }

        public void ToMesh() { }

        public void Refresh() { }

        public void RefreshColors() { colors = (Color[])pendientes.Clone(); }
    }

    public static class pb_Constant
    {
        public static readonly Material DefaultMaterial = new Material();
    }

    public static class pb_ShapeGenerator
    {
        /// <summary>
        /// A new object holding a flat plane of width by height, centred on it and facing up, split
        /// by the cuts into (widthCuts + 1) by (heightCuts + 1) quad faces of four vertices each.
        /// </summary>
        public static pb_Object PlaneGenerator(float width, float height, int widthCuts, int heightCuts, Axis axis, bool smooth)
        {
            int columnas = widthCuts + 1, filas = heightCuts + 1;
            float ancho = width / columnas, largo = height / filas;
            Vector3[] vertices = new Vector3[columnas * filas * 4];
            pb_Face[] faces = new pb_Face[columnas * filas];
            for (int f = 0; f < filas; f++)
                for (int c = 0; c < columnas; c++)
                {
                    int n = f * columnas + c, v = n * 4;
                    float x = -width / 2 + c * ancho, z = -height / 2 + f * largo;
                    vertices[v] = new Vector3(x, 0, z);
                    vertices[v + 1] = new Vector3(x + ancho, 0, z);
                    vertices[v + 2] = new Vector3(x, 0, z + largo);
                    vertices[v + 3] = new Vector3(x + ancho, 0, z + largo);
                    faces[n] = new pb_Face(new[] { v, v + 1, v + 2, v + 3 });
                }
            pb_Object pb = new GameObject("Plane").AddComponent<pb_Object>();
            pb.Iniciar(vertices, faces);
            return pb;
        }
    }
}
