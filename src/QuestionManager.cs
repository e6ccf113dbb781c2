using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Asks an arithmetic question sized by the mount's difficulty, with the right result and two
/// wrong ones on three answer buttons, and reports each answer to PlayerController.
/// </summary>
public class QuestionManager : MonoBehaviour {

    public PlayerController playerController;
    public Text questionText;
    public Text answer1Text;
    public Text answer2Text;
    public Text answer3Text;

    private int[] answers = new int[3];
    private int correctAnswer;
    private float questionAppearedTime;

    public void GenerateQuestion(int difficulty)
    {
        // Numbers grow with the difficulty: 1 asks up to 10 + 10, 10 up to 100 + 100.
        int firstNumber = Random.Range(1, difficulty * 10 + 1);
        int secondNumber = Random.Range(1, difficulty * 10 + 1);
        if (Random.Range(0, 2) == 0)
        {
            correctAnswer = firstNumber + secondNumber;
            questionText.text = firstNumber + " + " + secondNumber + " = ?";
        }
        else
        {
            correctAnswer = firstNumber - secondNumber;
            questionText.text = firstNumber + " - " + secondNumber + " = ?";
        }

        answers[0] = correctAnswer;
        answers[1] = correctAnswer + WrongAnswerOffset(difficulty);
        // The second wrong result must differ from the first, so no two buttons show the same.
        do
        {
            answers[2] = correctAnswer + WrongAnswerOffset(difficulty);
        } while (answers[2] == answers[1]);

        // Shuffles the three results, so the right one can be on any button.
        for (int i = 2; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            int swapped = answers[i];
            answers[i] = answers[j];
            answers[j] = swapped;
        }
        answer1Text.text = answers[0].ToString();
        answer2Text.text = answers[1].ToString();
        answer3Text.text = answers[2].ToString();

        questionAppearedTime = Time.time;
        playerController.GetQuestionDifficulty(difficulty);
    }

    /// <summary>
    /// answerIndex is the button's number, 1 to 3.
    /// </summary>
    public void AnswerButtonPressed(int answerIndex)
    {
        // PlayerController reads the correctness as soon as it gets the response time, so it is
        // told first.
        playerController.GetIsQuestionAnsweredCorrectly(answers[answerIndex - 1] == correctAnswer);
        playerController.GetAnswerResponseTime(Time.time - questionAppearedTime);
    }

    private int WrongAnswerOffset(int difficulty)
    {
        // Never 0, and above or below the right result.
        int offset = Random.Range(1, difficulty + 3);
        return Random.Range(0, 2) == 0 ? offset : -offset;
    }
}
